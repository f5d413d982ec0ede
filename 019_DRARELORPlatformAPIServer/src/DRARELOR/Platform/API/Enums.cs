using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace DRARELOR.Platform.API
{
    /// <summary>
    /// An enum value with its display name: the Display(Name) of the member, else the member name.
    /// </summary>
    public class Enums
    {
        private readonly Enum _value;

        public Enums(Enum value)
        {
            _value = value;
        }

        public string GetName()
        {
            var name = _value.ToString();
            var field = _value.GetType().GetField(name);
            var display = field?.GetCustomAttribute<DisplayAttribute>();
            return display?.Name ?? name;
        }
    }
}
