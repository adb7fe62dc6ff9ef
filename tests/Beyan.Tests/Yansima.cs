using System;
using System.Reflection;

namespace Beyan.Tests
{
    /// <summary>
    /// Reaches a form's private controls, as the designer keeps them.
    /// </summary>
    public static class Yansima
    {
        private const BindingFlags Bf = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Alan<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, Bf).GetValue(nesne);
        }
    }
}
