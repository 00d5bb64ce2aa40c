/*
 * Holds a project's connection strings, descriptive fields and component list, and saves or loads
 * the whole object as a binary file. Loading checks every type named in the file against the
 * nested binder and turns a stored null component list into an empty one. The static helpers read
 * or replace a component's parameters by name, matching only entries whose runtime type is exactly
 * ComponentParameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using PelvaTro.CommandLibrary.Messaging;

namespace PelvaTro.CommandLibrary
{
    [Serializable]
    public class ProjectConfig
    {
        /// <summary>
        /// Stored without a leading dot; nothing in this class appends it to a file name.
        /// </summary>
        public const string DEFAULT_CONFIG_EXTENSION = "ccf";
        private List<ComponentInfo> _components;

        public ProjectConfig()
        {
            _components = new List<ComponentInfo>();
        }
        public MessageConnectionType ConnectionType { get; set; }
        public string ConsoleConnectionString { get; set; }
        public string ControllerConnectionString { get; set; }
        public string ProjectName { get; set; }
        public string ProjectDescription { get; set; }
        public bool DebugMode { get; set; }

        public List<ComponentInfo> Components { get { return _components; } set { _components = value; } }

        /// <summary>
        /// FileMode.Create replaces any existing file at that path. Any failure is rethrown as a
        /// plain Exception that keeps only the inner message text.
        /// </summary>
        public static void Serialize(ProjectConfig config, string Filename)
        {
            try
            {
                FileInfo f = new FileInfo(Filename);
                using (Stream fs = f.Open(FileMode.Create))
                {

                    BinaryFormatter b = new BinaryFormatter();

                    b.Serialize(fs, config);
                }

            }
            catch(Exception e1)
            {
                throw new Exception("Could not serialize Config file. " + e1.Message);
            }
        }

        public static ProjectConfig DeSerialize(string Filename)
        {
            ProjectConfig config = null;
          
            try
            {
                config = new ProjectConfig();
                FileInfo fi = new FileInfo(Filename);
                Stream openFileStream = fi.Open(FileMode.Open);
                try
                {

                    BinaryFormatter b = new BinaryFormatter();
                    // Every type named in the file goes through ProjectBinder before it is
                    // created; a rejected type raises SerializationException, which the catch
                    // below wraps.
                    b.Binder = new ProjectBinder();
                    config = (ProjectConfig)b.Deserialize(openFileStream);
                    // Callers can iterate Components after loading even if the stored list was
                    // null.
                    if (config._components == null)
                        config._components = new List<ComponentInfo>();
                }
                finally
                {
                    if (openFileStream != null) openFileStream.Dispose();
                }
            }
            catch (Exception e1)
            {
                throw new Exception("Could not deserialize Config file. " + e1.Message);
            }
            return config;

        }



        /// <summary>
        /// Returns the value of the first entry with this exact, case-sensitive name, or
        /// DefaultValue when none matches; subclasses of ComponentParameter are skipped.
        /// </summary>
        public static object GetComponentParameterValue(ComponentInfo component, string Name, object DefaultValue)
        {
            foreach (Object o in component.Parameters)
            {
                if (o.GetType() == typeof(ComponentParameter))
                    if (((ComponentParameter)o).Name == Name)
                        return ((ComponentParameter)o).Value;

            }
            return DefaultValue;
        }

        /// <summary>
        /// Replaces the first entry with this name, or appends one. The old entry is removed and
        /// the new one added at the end, so with [A, B, C], setting A gives [B, C, A]. The new
        /// entry always takes the component's InstanceId.
        /// </summary>
        public static void SetComponentParameterValue(ComponentInfo component, string Name, object Value, object DefaultValue, string Description, bool IsRequired)
        {
            for (int i = 0; i < component.Parameters.Count; ++i)
            {
                if (component.Parameters[i].GetType() == typeof(ComponentParameter))
                    if (component.Parameters[i].Name == Name)
                    {
                        ComponentParameter p = new ComponentParameter(Name, Value, DefaultValue, Description, IsRequired, component.InstanceId);
                        component.Parameters.RemoveAt(i);
                        component.Parameters.Add(p);
                        return;
                    }

            }

            component.Parameters.Add(new ComponentParameter(Name, Value, DefaultValue, Description, IsRequired, component.InstanceId));
        }

        /// <summary>
        /// Follows the same replace-or-append rule as the overload above, but stores a new
        /// ComponentParameter built from p's fields and the component's InstanceId, not p itself.
        /// </summary>
        public static void SetComponentParameterValue(ComponentInfo component, ComponentParameter p)
        {
            for (int i = 0; i < component.Parameters.Count; ++i)
            {
                if (component.Parameters[i].GetType() == typeof(ComponentParameter))
                    if (component.Parameters[i].Name == p.Name)
                    {
                        ComponentParameter replacement = new ComponentParameter(p.Name, p.Value, p.DefaultValue, p.Description, p.IsRequired, component.InstanceId);
                        component.Parameters.RemoveAt(i);
                        component.Parameters.Add(replacement);
                        return;
                    }

            }

            component.Parameters.Add(new ComponentParameter(p.Name, p.Value, p.DefaultValue, p.Description, p.IsRequired, component.InstanceId));
        }

        /// <summary>
        /// Lets a project file name only the types a project is made of: this library's own, the
        /// primitive types, strings, decimals and dates, and lists and arrays of these. Any other
        /// type stops the read.
        /// </summary>
        private sealed class ProjectBinder : SerializationBinder
        {
            /// <summary>
            /// Type.GetType returns null for a name it cannot resolve, and that case is rejected
            /// like any disallowed type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsProjectType(type))
                    throw new SerializationException("Type " + typeName + " is not part of a project.");
                return type;
            }

            /// <summary>
            /// Checks recursively: List&lt;int[]&gt; passes through the list and array branches
            /// down to a primitive, while Dictionary&lt;string, int&gt; fails because List&lt;&gt;
            /// is the only generic definition accepted.
            /// </summary>
            private static bool IsProjectType(Type type)
            {
                if (type.IsArray)
                    return IsProjectType(type.GetElementType());
                if (type.IsGenericType)
                    return type.GetGenericTypeDefinition() == typeof(List<>) && IsProjectType(type.GetGenericArguments()[0]);
                return type.Assembly == typeof(ProjectConfig).Assembly || type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
            }
        }
    }
}
