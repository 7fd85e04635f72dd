/*
 * Holds a struct whose fields follow the order of the Win32 OVERLAPPED structure, with a
 * write-only property for each field.
 */
namespace BriviNix.TransPort.Structs
{
    using System;
    
	[CLSCompliant(false)]
	internal struct OVERLAPPED
	{
		/// <summary>
		/// UIntPtr keeps these two fields pointer-sized, so the layout fits both 32-bit and 64-bit
		/// processes.
		/// </summary>
		internal UIntPtr _Internal;
		internal UIntPtr _InternalHigh;
		/// <summary>
		/// Offset and OffsetHigh are the low and high 32 bits of one 64-bit position; for example,
		/// 0x100000010 splits into OffsetHigh 1 and Offset 0x10.
		/// </summary>
		internal uint _Offset;
		internal uint _OffsetHigh;
		internal IntPtr _hEvent;
		
		/// <summary>
		/// The properties have no getters, so reading a value goes through the underscore fields.
		/// </summary>
		public UIntPtr Internal
		{
			set
			{
				this._Internal = value;
			}
		}		
		public UIntPtr InternalHigh
		{
			set
			{
				this._InternalHigh = value;
			}
		}
		public uint Offset
		{
			set
			{
				this._Offset = value;
			}
		}		
		public uint OffsetHigh
		{
			set
			{
				this._OffsetHigh = value;
			}
		}
		public IntPtr hEvent
		{
			set
			{
				this._hEvent = value;
			}
		}
	}
}
