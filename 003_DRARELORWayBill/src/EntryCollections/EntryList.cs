/*
 * Keeps an ordered history of Entry objects, with the newest last. The list is created on first
 * access, and the oldest entry is dropped once the cap is passed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using EntryModels;
using WjRGGVyjO3ltUhydeZ;

namespace EntryCollections
{
    internal class EntryList : IDisposable
    {
        private List<Entry> entries;
        private static readonly int MaxCount = 1000;

        public List<Entry> Entries()
        {
            if (entries == null)
            {
                entries = new List<Entry>(100);
            }
            return entries;
        }

        public int Count()
        {
            return this.Entries().Count;
        }

        /// <summary>
        /// The cap check runs before adding. A list already holding 1001 entries therefore loses
        /// index 0 and gains the new one, staying at 1001.
        /// </summary>
        public void Add2(EntryKey key, Color color, object value)
        {
            Entry entry = new Entry(key, color, value);
            if (this.Entries().Count > MaxCount)
            {
                this.Entries().RemoveAt(0);
            }
            this.Entries().Add(entry);
        }

        public bool TryPop()
        {
            if (this.Entries().Count > 0)
            {
                this.Entries().RemoveAt(this.Entries().Count - 1);
                return true;
            }
            return false;
        }

        public void Clear2()
        {
            this.Entries().Clear();
        }

        /// <summary>
        /// After disposal the field is null, so a later call to Entries starts a fresh empty list.
        /// </summary>
        public void Dispose()
        {
            if (this.entries != null)
            {
                this.entries.Clear();
                this.entries = null;
            }
        }
    }
}
