/*
 * A dictionary that serializes each entry as a name/value pair named by the key's ToString text,
 * and rebuilds the keys with Convert.ChangeType when deserialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DRARELOR.Scan.ClientData.Common
{
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializable
    {

        public SerializableDictionary()
        {
        }

        /// <summary>
        /// Keys must survive a trip through text: an int key 42 is written as "42" and restored as
        /// 42, while a key type that Convert.ChangeType cannot produce from a string throws here.
        /// </summary>
        protected SerializableDictionary(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationEntry entry in info)
            {
                object key = Convert.ChangeType(entry.Name, typeof(TKey));
                this[(TKey)key] = (TValue)entry.Value;
            }
        }

        #region ISerializable Members

        /// <summary>
        /// Two keys with the same ToString text cannot both be written, because SerializationInfo
        /// rejects a repeated name.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (TKey key in this.Keys)
                info.AddValue(key.ToString(), this[key]);
        }

        #endregion

    }

}
