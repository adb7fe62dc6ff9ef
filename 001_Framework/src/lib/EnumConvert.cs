/*
 * Converts between enum values and display text taken from DescriptionAttribute, falling back to
 * member names when a member has none. The static helpers find fields by reflection. The
 * TypeConverter overrides use these helpers with the enum type passed to the constructor, so
 * string input is resolved against that type.
 */
using System;
using System.ComponentModel;

namespace Framework.lib
{
	public class EnumConvert : EnumConverter
	{

		protected Type myVal;
		public EnumConvert(Type type): base(type)
		{
			myVal=type;
		}

		/// <summary>
		/// The value must be a single named member, because its ToString is used as the field name;
		/// e.g. a member marked [Description("Açık")] gives "Açık", and one without a description
		/// gives its own name.
		/// </summary>
		public static string GetEnumDescription(Enum value) 
		{
  	        System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
		    DescriptionAttribute[] attributes = (DescriptionAttribute[])
	 		fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length > 0) 
			{
				return attributes[0].Description;
			} 
			else 
			{
				return value.ToString();
			}
		}

		/// <summary>
		/// With TanimsizsaBos set, a description of exactly "Tanımsız." becomes an empty string;
		/// any other text is returned as is.
		/// </summary>
		public static string GetEnumDescription(Enum value, bool TanimsizsaBos) 
		{
			string res=GetEnumDescription(value); 
  	        	if (TanimsizsaBos)
  	        	{
  	        		if (res=="Tanımsız.")
  	        		{
  	        			return "";
  	        		}
  	        	}
  	        return res;
		}
		
	      public static string GetEnumDescription(Type value, string name) 
		{
  	        System.Reflection.FieldInfo fi = value.GetField(name);
		    DescriptionAttribute[] attributes = (DescriptionAttribute[])
	 		fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length > 0) 
			{
				return attributes[0].Description;
			} 
			else 
			{
				return name;
			}
		}

		/// <summary>
		/// Checks each public field for a matching description first and then for a matching name,
		/// returning the value of the first field that matches. When nothing matches, the input
		/// string itself is returned, so callers may get a string rather than an enum.
		/// </summary>
		public static object GetEnumValue(Type value, string description) 
		{
  	        System.Reflection.FieldInfo[] fi = value.GetFields();
  	        
				 foreach(System.Reflection.FieldInfo field in fi)
				 {
				    DescriptionAttribute[] attributes = (DescriptionAttribute[])
	 				field.GetCustomAttributes(typeof(DescriptionAttribute), false);
					if (attributes.Length > 0) 
					{
						if (attributes[0].Description==description)	{
							return field.GetValue(field.Name);
						}
					}
					if (field.Name==description)
						return field.GetValue(field.Name);
				}
				return description;
		}

		
		/// <summary>
		/// Unlike GetEnumValue, this matches descriptions only and returns the member name, or the
		/// input unchanged when no description matches.
		/// </summary>
		public static string GetEnumName(Type value, string description) 
		{
  	        System.Reflection.FieldInfo[] fi = value.GetFields();
  	        
			 foreach(System.Reflection.FieldInfo field in fi)
			 {
				    DescriptionAttribute[] attributes = (DescriptionAttribute[])
	 				field.GetCustomAttributes(typeof(DescriptionAttribute), false);
					if (attributes.Length > 0) 
					{
						if (attributes[0].Description==description)	
							return field.Name;
						
					}
			}
			return description;
		}
		
		/// <summary>
		/// An enum converted to string gives its description, and a string converted to string is
		/// read as a member name of the constructor's type and mapped to its description; every
		/// other case goes to EnumConverter.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if ( (value is Enum) && (destinationType==typeof(string) ))
	    	{
	         return GetEnumDescription((Enum)value);
	    	}
			
			if ( (value is string) && (destinationType==typeof(string) ))	    	{
	         return GetEnumDescription(myVal, (String)value);
	    	}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}

		
		 public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		 {
		     if (value is string ) 
		     {
		         // Return the enumerated constant value for the 
		         // corresponding Description attribute.
		         //
		         return GetEnumValue(myVal, (string) value);
		     }
		     if (value is Enum )
		     {
		         // Return the string value for the 
		         // corresponding Description attribute.
		         //
		         return GetEnumDescription((Enum) value);
		     }
		
		     // If we reached this point, then return the 
		     // default implementation because we don't
		     // recognize the assigned object.      
		     //
		     return base.ConvertFrom(context, culture, value);
     	}
		
	}
}
