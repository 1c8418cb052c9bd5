using System;
using System.Text.RegularExpressions;

namespace PriviZo.Plugin.vCalendar
{
	public partial class vCalendar
	{
		#region getValue
		/// <summary>
		/// Value of the first node of that name (and those parameters, when given); empty when
		/// there is none.
		/// </summary>
		public string getValue(string nodeName,string[] parameters)
		{
			VNode node = findNode(nodeName,parameters);
			return node == null ? string.Empty : node.NodeValue;
		}

		public string getValue(VNode vnodes,string[] parameters)
		{
			return getValue(vnodes.NodeName,parameters ?? vnodes.Parameters);
		}
		#endregion

		#region setValue
		/// <summary>
		/// Changes the matching node's value, or adds a node; false for a name outside regexFilter.
		/// </summary>
		public bool setValue(string nodeName,string[] parameters,string nodeValue)
		{
			if(!Regex.IsMatch(nodeName,"^(" + regexFilter + ")",RegexOptions.IgnoreCase))
				return false;
			VNode node = findNode(nodeName,parameters);
			if(node == null)
				alVCalendar.Add(new VNode(nodeName,parameters,nodeValue));
			else
				node.NodeValue = nodeValue;
			return true;
		}

		public bool setValue(VNode vnodes,string[] parameters,string nodeValue)
		{
			return setValue(vnodes.NodeName,parameters ?? vnodes.Parameters,nodeValue);
		}
		#endregion

		private VNode findNode(string nodeName,string[] parameters)
		{
			foreach(VNode node in alVCalendar)
			{
				if(!string.Equals(node.NodeName,nodeName,StringComparison.OrdinalIgnoreCase))
					continue;
				if(parameters == null || sameParameters(node.Parameters,parameters))
					return node;
			}
			return null;
		}

		private static bool sameParameters(string[] a,string[] b)
		{
			if(a == null || a.Length != b.Length)
				return false;
			foreach(string p in b)
			{
				if(Array.FindIndex(a,x => string.Equals(x,p,StringComparison.OrdinalIgnoreCase)) < 0)
					return false;
			}
			return true;
		}
	}
}
