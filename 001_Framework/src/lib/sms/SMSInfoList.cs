/*
 * A typed collection built on CollectionBase that holds SMSInfo objects. The public methods
 * forward to the inner List. The protected hooks reject any value whose exact runtime type is not
 * SMSInfo before an insert, remove or set goes through.
 */
using System;
using System.Collections;

namespace Framework.lib.sms
{
	/// <summary>
	/// SMSInfo nesnelerini tutan liste
	/// </summary>
	public class SMSInfoList : System.Collections.CollectionBase
	{
	    public SMSInfo this[int index]
		{
			get{ return (SMSInfo)List[index]; }
			set{ List[index] = value; }
		}

		public int Add(SMSInfo value)
		{
			return List.Add(value);
		}

		public int IndexOf(SMSInfo value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, SMSInfo value)
		{
			List.Insert(index, value);
		}

		public void Remove(SMSInfo value)
		{
			List.Remove(value);
		}

		public bool Contains(SMSInfo value)
		{
			return(List.Contains(value));
		}

		protected override void OnInsert(int index, Object value)
		{
			// GetType() compares the exact type, so an instance of a class derived from SMSInfo is
			// rejected as well.
			if(value.GetType() != typeof(SMSInfo))
			{
				throw new ArgumentException("Değer 'SMSInfo' tipinde olmalı", "value");
			}
		}

		protected override void OnRemove(int index, Object value)
		{
			if( value.GetType() != typeof(SMSInfo) )
			{
				throw new ArgumentException("Değer 'SMSInfo' tipinde olmalı.", "value");
			}
		}

		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if( newValue.GetType() != typeof(SMSInfo) )
			{
				throw new ArgumentException("Değer 'SMSInfo' tipinde olmalı.", "newValue");
			}
		}

		/// <summary>
		/// CollectionBase calls this before the insert and set hooks. A null value throws
		/// NullReferenceException at GetType() rather than ArgumentException.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			if( value.GetType() != typeof(SMSInfo) )
			{
				throw new ArgumentException("Değer 'SMSInfo' tipinde olmalı.");
			}
		}
	}
}
