namespace Utilities
{
    #region

    #region

    using System;
    using System.IO;
    using System.Runtime.Serialization;

    #endregion

    #endregion

    public class Copy
    {
        #region 

        /// <summary>
        /// Preforms a deep copy of the item
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(T item)
        {
            T _object;
            using (var _memoryStream = new MemoryStream())
            {
                try
                {
                    var _serializer = new DataContractSerializer(item.GetType(), null, int.MaxValue, false, true, null);
                    _serializer.WriteObject(_memoryStream, item);
                    // The stream is rewound so ReadObject starts at the data just written.
                    _memoryStream.Seek(0L, SeekOrigin.Begin);
                    _object = (T)_serializer.ReadObject(_memoryStream);
                }
                catch (Exception)
                {
                    throw;
                }
                _memoryStream.Dispose();
                _memoryStream.Close();
            }
            return _object;
        }

        #endregion
    }
}
