/*
 * Pairs a typed value with display text, both set by the constructor and writable afterwards.
 */
namespace DRARELOR.Scan.ClientData.Models
{
    public class ComboboxItemModel<T>
    {
        public T Code { get; set; }
        public string Text { get; set; }
        public ComboboxItemModel(T code, string text)
        {
            Code = code;
            Text = text;
        }
    }
}
