/*
 * Defines vCalendar and VNode. vCalendar's getValue and setValue overloads each forward to an
 * overload that takes an extra middle argument, passing null for it. VNode holds a node name, an
 * optional parameter array and a value.
 */
using System.Collections;
using System.Windows.Forms;

namespace PriviZo.Plugin.vCalendar
{
	/// <summary>
	/// vCalendar 中每个条目用vCalendar类表示
	/// </summary>
	public partial class vCalendar
	{
		/// <summary>
		/// Public and untyped, so objects of any type can be added.
		/// </summary>
		public ArrayList alVCalendar = new ArrayList();
		
		public vCalendar()
		{
			// Holds property names separated by '|', which forms a regex alternation when used as
			// a pattern. The field's string.Empty initializer runs before this body, which then
			// replaces it.
			regexFilter="DESCRIPTION|BEGIN|END|DTSTAMP|METHOD|TRANSP|SEQUENCE|CREATED|SUMMARY|DTEND|X-|TRIGGER|ACTION|NICKNAME|PHOTO|BDAY|ADR|LABEL|TEL|EMAIL|MAILER|TZ|GEO|TITLE|ROLE|LOGO|AGENT|ORG|CATEGORIES|NOTE|PRODID|REV|SORT-STRING|SOUND|URL|UID|VERSION|CLASS|KEY|SOURCE|NAME|PROFILE";
		}

		string regexFilter = string.Empty;
		
		#region getValue
		public string getValue(string nodeName)
		{
			return getValue(nodeName,null);
		}
	

		public string getValue(VNode vnodes)
		{
			return getValue(vnodes,null);
		}
		#endregion

		#region setValue
		public bool setValue(string nodeName,string nodeValue)
		{
			return setValue(nodeName,null,nodeValue);
		}

		public bool setValue(VNode vnodes,string nodeValue)
		{
			return setValue(vnodes,null,nodeValue);
		}
		#endregion
	}

	/// <summary>
	/// VNode替换vCalendar中的各个字段
	/// </summary>
	public class VNode
	{
        public string NodeName = string.Empty;
		/// <summary>
		/// Parameters stays null unless a constructor that takes parameters supplies it, while
		/// NodeName and NodeValue default to empty strings.
		/// </summary>
		public string[] Parameters;
        public string NodeValue = string.Empty;

		public VNode(string nodeName)
		{
			NodeName = nodeName;
		}

		/// <summary>
		/// A literal null as the second argument matches both this overload and the string one, and
		/// the compiler rejects that as ambiguous. Cast the null to choose one.
		/// </summary>
		public VNode(string nodeName,string[] parameters)
		{
			NodeName = nodeName;
			Parameters = parameters;
		}

		public VNode(string nodeName,string nodeValue)
		{
			NodeName = nodeName;
			NodeValue = nodeValue;
		}

		public VNode(string nodeName,string[] parameters,string nodeValue)
		{
			NodeName = nodeName;
			Parameters = parameters;
			NodeValue = nodeValue;
		}
	}

	/// <summary>
	/// vCalendarReader从vCS文件中读取日程数据
	/// </summary>
	public class VFileReader
	{
	}
}
