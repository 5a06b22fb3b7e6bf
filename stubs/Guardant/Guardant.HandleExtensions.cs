using System;

namespace Guardant
{
	public struct Handle
	{
		IntPtr GrdHandle;
		public Handle(IntPtr handle)
		{
			this.GrdHandle = handle;
		}
		
		public IntPtr Address
		{
			get{return GrdHandle;}
		}
		
		public static bool operator ==(Handle handle, IntPtr Address)
		{
			return handle.Address == Address;
		}
		
		public static bool operator !=(Handle handle, IntPtr Address)
		{
			return handle.Address != Address;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
	}
	
}
