namespace PelvaTro.CommandLibrary
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The most recently used entries (such as project files), most recent first, kept as values
    /// of a registry key.
    /// </summary>
    public class RecentHistory
    {
        private readonly List<string> _values = new List<string>();

        /// <summary>
        /// Gets or sets the full registry path of the key that holds the history
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Puts an entry first, removing an earlier place of the same entry
        /// </summary>
        public void Add(string value)
        {
            _values.Remove(value);
            _values.Insert(0, value);
        }

        /// <summary>
        /// Writes the history to the registry key, replacing what the key held
        /// </summary>
        public void Save()
        {
            RegistrySupport.DeleteValues(Key);
            for (int i = 0; i < _values.Count; i++)
                RegistrySupport.SetValue(Key, i.ToString(), _values[i]);
        }

        /// <summary>
        /// Reloads the history from the registry key
        /// </summary>
        public void Refresh()
        {
            _values.Clear();
            string[] names = RegistrySupport.ListValues(Key);
            if (names == null)
                return;

            int order;
            var ordered = new List<string>(names);
            ordered.RemoveAll(name => !int.TryParse(name, out order));
            ordered.Sort((a, b) => int.Parse(a).CompareTo(int.Parse(b)));
            foreach (string name in ordered)
                _values.Add(RegistrySupport.GetValue(Key, name, "").ToString());
        }

        /// <summary>
        /// Gets the entries, most recent first
        /// </summary>
        public string[] GetValues()
        {
            return _values.ToArray();
        }
    }
}
