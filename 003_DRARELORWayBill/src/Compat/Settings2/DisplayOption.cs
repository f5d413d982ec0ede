/*
 * Holds a title, a label and an enabled flag in private fields, reached only through paired Get
 * and Set methods that store values unchecked; the class is marked serializable.
 */
using System;

namespace Compat.Settings2
{
    [Serializable]
    class DisplayOption
    {
        private string title;

        private string label;

        /// <summary>
        /// Stays false until SetIsEnabled is called, since no constructor sets it.
        /// </summary>
        private bool isEnabled;

        public string GetTitle()
        {
            return this.title;
        }

        public void SetTitle(string value)
        {
            this.title = value;
        }

        public string GetLabel()
        {
            return this.label;
        }

        public void SetLabel(string value)
        {
            this.label = value;
        }

        public bool GetIsEnabled()
        {
            return this.isEnabled;
        }

        public void SetIsEnabled(bool value)
        {
            this.isEnabled = value;
        }
    }
}
