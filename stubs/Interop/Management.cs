// Stand-in for System.Management (WMI): Mono's throws NotImplementedException. It holds only the
// members that frm_Main calls and answers Win32_BIOS, win32_Processor and win32_logicaldisk from
// this machine's own identifiers; where the machine has none, the class has no instance.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementException : Exception
	{
		public ManagementException(string message) : base(message) { }
	}

	public class ManagementClass
	{
		private string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// This returns at most one instance, unlike WMI, which lists every instance of the class,
		/// such as each logical disk.
		/// </summary>
		public ManagementObjectCollection GetInstances()
		{
			ManagementObject instance = new ManagementObject(this.path);
			return new ManagementObjectCollection(instance.Properties.Count > 0 ? new ManagementObject[] { instance } : new ManagementObject[0]);
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private ManagementObject[] instances;

		internal ManagementObjectCollection(ManagementObject[] instances)
		{
			this.instances = instances;
		}

		public IEnumerator GetEnumerator()
		{
			return this.instances.GetEnumerator();
		}
	}

	public class ManagementObject
	{
		public PropertyDataCollection Properties = new PropertyDataCollection();

		/// <summary>
		/// Values come from Linux files (machine-id and the DMI BIOS version) rather than from WMI,
		/// and a class without a matching value gets no properties.
		/// </summary>
		public ManagementObject(string path)
		{
			string wmiClass = path.Split('.')[0].ToLowerInvariant();
			string machineId = Read("/etc/machine-id").ToUpperInvariant();
			if (wmiClass == "win32_bios")
				this.Properties.Set("Version", Read("/sys/class/dmi/id/bios_version"));
			if (wmiClass == "win32_processor" && machineId.Length >= 16)
				this.Properties.Set("ProcessorId", machineId.Substring(0, 16));
			if (wmiClass == "win32_logicaldisk" && machineId.Length >= 8)
				this.Properties.Set("VolumeSerialNumber", machineId.Substring(machineId.Length - 8));
		}

		public void Get()
		{
			if (this.Properties.Count == 0)
				throw new ManagementException("Not found");
		}

		public object GetPropertyValue(string name)
		{
			return this.Properties[name].Value;
		}

		private static string Read(string file)
		{
			try
			{
				return File.ReadAllText(file).Trim();
			}
			catch (Exception)
			{
				return "";
			}
		}
	}

	public class PropertyDataCollection
	{
		private Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

		public int Count
		{
			get { return this.properties.Count; }
		}

		public PropertyData this[string name]
		{
			get
			{
				if (!this.properties.ContainsKey(name))
					throw new ManagementException("Not found");
				return this.properties[name];
			}
		}

		internal void Set(string name, string value)
		{
			if (value != "")
				this.properties[name] = new PropertyData(value);
		}
	}

	public class PropertyData
	{
		public object Value;

		internal PropertyData(object value)
		{
			this.Value = value;
		}
	}
}
