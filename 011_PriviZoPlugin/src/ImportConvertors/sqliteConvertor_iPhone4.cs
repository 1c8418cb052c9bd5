using System;

namespace PriviZo.Plugin.ImportConvertors
{
    public class sqliteConvertor_iPhone4 : ConvertorBase
    {
        /// <summary>
        /// Reads a database cell as T. Null, DBNull or a value that Convert.ChangeType cannot turn
        /// into T all yield defaultValue, so callers never see a conversion exception.
        /// </summary>
        private T GetValue<T>(object dbData, T defaultValue)
        {
            try
            {
                if (dbData != null && dbData != DBNull.Value)
                {
                    return (T)Convert.ChangeType(dbData, typeof(T));
                }
                return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        public sqliteConvertor_iPhone4()
            : base()
        {
            _lastFile = string.Empty;
        }
    }
}
