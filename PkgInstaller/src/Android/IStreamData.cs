/*
 * Objects that read themselves from a ByteReader and write themselves to a ByteWriter.
 */
namespace PkgInstaller.Android
{
    public interface IStreamData
    {
        void FromStream(ByteReader reader);
        void ToStream(ByteWriter writer);
    }
}
