/*
 * Clones an object graph by writing it with DataContractSerializer into memory and reading it
 * back. Members the serializer skips come back with default values.
 */
namespace Utilities
{
    using System.IO;
    using System.Runtime.Serialization;

    public class Copy
    {
        /// <summary>
        /// Performs a deep copy of the item
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(T item)
        {
            T copy;
            using (var memoryStream = new MemoryStream())
            {
                // The runtime type keeps derived objects' type, and preserving object references
                // keeps shared and cyclic references intact. A null item throws on GetType.
                var serializer = new DataContractSerializer(item.GetType(), null, int.MaxValue, false, true, null);
                serializer.WriteObject(memoryStream, item);
                memoryStream.Seek(0L, SeekOrigin.Begin);
                copy = (T)serializer.ReadObject(memoryStream);
                memoryStream.Dispose();
                memoryStream.Close();
            }
            return copy;
        }
    }
}
