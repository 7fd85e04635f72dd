using System;
using System.Collections;
using System.Text;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Device
	///     This class holds all data related to a device that has been discovered called on the current
	///     expander, some level of information is also held for all devices in the chain of expanders below it
	/// 
	/// </summary>
	public class Device
	{
		/// <summary>
		/// Child devices, keyed in practice by SAS address string; AddDevice never adds two entries
		/// with the same address.
		/// </summary>
		private ArrayList _Devices = new ArrayList();  // arraylist of devices (connected the current device)	
		private ArrayList _ParentPhys = new ArrayList();  // arraylist of parent phys that this device is connected to
		private StringBuilder _ParentPhyString = new StringBuilder();  // string representation of the parent phys
		private string _SasAddressString = string.Empty;  // SAS address of the device
		private string _NegotiatedPhysicalLinkRateString = string.Empty;  // speed of the connector 0x8 (1.5G)
		private TopologyDeviceType _DeviceType = TopologyDeviceType.UnknownDevice; // SAS device type


		/// <summary>
		/// Device
		/// 
		/// </summary>
		/// <param name="parentPhyId"></param>
		/// <param name="sasAddressString"></param>
		/// <param name="negotiatedPhysicalLinkRateString"></param>
		/// <param name="deviceType"></param>
		public Device(int parentPhyId,
					  string sasAddressString, 
					  string negotiatedPhysicalLinkRateString,
					  TopologyDeviceType deviceType)
		{
			// The first parent phy is recorded through AddParentPhy so the list and the comma
			// string stay in step from the start.
			this.AddParentPhy(parentPhyId);
			this._SasAddressString = sasAddressString;
			this._NegotiatedPhysicalLinkRateString = negotiatedPhysicalLinkRateString;
			this._DeviceType = deviceType;
		}


		/// <summary>
		///void AddParentPhy(int phyId)
        ///This methods adds a phy to the array of phys that this device is connected to
        /// 
		/// </summary>
		/// <param name="phyId"></param>
		public void AddParentPhy(int phyId)
		{
			_ParentPhys.Add(phyId);
			
			// Adds a comma only between entries, so phys 2 then 3 give "2,3" and a single phy has
			// no separator; duplicate phy ids are kept.
			if (_ParentPhyString.Length > 0)
				_ParentPhyString.Append(",");
			
			_ParentPhyString.Append(phyId.ToString());
		}
		

		/// <summary>
		/// string SasAddressString
		/// 
		/// </summary>
		public string SasAddressString
		{
			get { return _SasAddressString; }
			set { _SasAddressString = value; }
		}


		/// <summary>
		/// string NegotiatedPhysicalLinkRateString
		/// 
		/// </summary>
		public string NegotiatedPhysicalLinkRateString
		{
			get { return _NegotiatedPhysicalLinkRateString; }
			set { _NegotiatedPhysicalLinkRateString = value; }
		}


		/// <summary>
		/// ArrayList ParentPhys
		///      arraylist of parent phys that the device is connected to (there can be more
		///      than one on an expander)
		/// 
		/// </summary>
		public ArrayList ParentPhys
		{
			// The live list is returned, so callers that change it directly will leave
			// ParentPhyString out of step.
			get { return _ParentPhys; }
		}


		/// <summary>
		/// string ParentPhyString
		/// 
		/// </summary>
		public string ParentPhyString
		{
			get { return _ParentPhyString.ToString(); }
		}


		/// <summary>
		/// TopologyDeviceType DeviceType
		/// 
		/// </summary>
		public TopologyDeviceType DeviceType
		{
			get { return _DeviceType; }
			set { _DeviceType = value; }
		}


		/// <summary>
		/// int DeviceCount
        ///     get the current count of the number of devices connected to the current expander
		/// 
		/// </summary>
		public int DeviceCount
		{
			get { return _Devices.Count; }
		}



		/// <summary>
		/// Device AddDevice(int phyId, string sasAddressString, string negotiatedPhysicalLinkRateString, TopologyDeviceType deviceType)
        ///     This method adds a device to the expander, to be attached to a port
        /// 
		/// </summary>
		/// <param name="phyId"></param>
		/// <param name="sasAddressString"></param>
		/// <param name="negotiatedPhysicalLinkRateString"></param>
		/// <param name="deviceType"></param>
		/// <returns></returns>
		public Device AddDevice(int phyId, string sasAddressString, string negotiatedPhysicalLinkRateString, TopologyDeviceType deviceType)
		{
			// A device reached through several phys, such as a wide port, is matched by exact,
			// case-sensitive address string, and only gains another parent phy; the link rate and
			// type given on later calls are ignored.
			foreach (Device d in _Devices)
			{
				if (d.SasAddressString == sasAddressString)
				{
					d.AddParentPhy(phyId);
					return d;
				}
			}

			Device device = new Device(phyId, sasAddressString, negotiatedPhysicalLinkRateString, deviceType);
			_Devices.Add(device);
			return device;
		}


		/// <summary>
        /// Device GetDevice(int index)
        ///     This method retrieves a device at the index specified 
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Device GetDevice(int index)
		{
			// Out-of-range indexes return null instead of throwing, so callers can probe with a
			// counter until null.
			if (index >= 0 && index < _Devices.Count)
				return (Device)_Devices[index];
			else
				return null;
		}
		

		/// <summary>
        /// void  Clear()
        ///     This method clears all of the data members of the instance
		/// 
		/// </summary>
		public void Clear()
		{
			// Only this level's list is emptied; the child devices themselves are not cleared
			// recursively.
			_ParentPhys.Clear();
			_Devices.Clear();
			_SasAddressString = string.Empty;
			_NegotiatedPhysicalLinkRateString = string.Empty;
			// Setting the length to zero empties the builder while keeping its buffer.
			_ParentPhyString.Length = 0;
			_DeviceType = TopologyDeviceType.UnknownDevice;
		}




	}
}
