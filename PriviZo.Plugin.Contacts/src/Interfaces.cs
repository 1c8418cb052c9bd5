/*
 * Declares three contracts: a view item keyed by a string that raises property-change events; a
 * skinnable control reporting its skin, disposal state and control type name; and reading and
 * writing state through a Stream.
 */
using System.ComponentModel;
using System.IO;

namespace PriviZo.Plugin
{
    public interface IContactViewItemBase
    {
        event PropertyChangedEventHandler PropertyChanged;

        string Key
        {
            get;
            set;
        }
    }

    public interface ISkinSupportable
    {
        NdSkinBase Skin
        {
            get;
            set;
        }

        bool IsDisposed
        {
            get;
        }

        string ControlType
        {
            get;
        }
    }

    public interface IStreamSerializable
    {
        void WriteStream(Stream stream);
        void ReadStream(Stream stream);
    }
}
