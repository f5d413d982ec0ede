/*
 * Holds one history record: a key, a colour and an arbitrary value, each read and replaced through
 * its own get and set method.
 */
using System.Drawing;
using WjRGGVyjO3ltUhydeZ;

namespace EntryModels
{
    internal class Entry
    {
        private EntryKey key;
        private Color color;
        private object value;

        /// <summary>
        /// Leaves the colour as Color.Empty and the value null until the setters are called.
        /// </summary>
        public Entry()
        {
        }

        /// <summary>
        /// Stores the arguments as given, including a null value.
        /// </summary>
        public Entry(EntryKey key, Color color, object value)
        {
            this.key = key;
            this.color = color;
            this.value = value;
        }

        public EntryKey GetKey()
        {
            return this.key;
        }

        public void SetKey(EntryKey key)
        {
            this.key = key;
        }

        public Color GetColor()
        {
            return this.color;
        }

        public void SetColor(Color color)
        {
            this.color = color;
        }

        public object GetValue()
        {
            return this.value;
        }

        public void SetValue(object value)
        {
            this.value = value;
        }
    }
}
