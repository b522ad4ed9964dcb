/*
 * Reads the formula engine's XML configuration. The constructor loads the whole file once, and
 * each getter queries that loaded document with XPath. GetParserLibCfg names the assembly and type
 * of the parser to create. GetBizObjEntryCfg lists the extra method-library objects to load, and
 * SymbolTable reads both when it starts.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Common
{
	public struct BizObjEntry
	{
		public string ObjDataType;
		public string ObjAssembly;
		public string ObjTypeName;
	}

	public struct MathLibConfig
	{
		public string MathLibAssembly;
		public string MathLibType;
	}

	public struct ParserLibConfig
	{
		public string ParserLibAssembly;
		public string ParserLibType;
	}

	public class ConfigMgr
	{

		public const double deltaZero = 1e-9;

		string _ConfigFilePath;
		XmlDocument _XmlDoc ;

		public ConfigMgr(string ConfigFilePath)
		{
			this._ConfigFilePath = ConfigFilePath;
			this._XmlDoc =new XmlDocument();
			// External resources such as a referenced DTD are not fetched while the file loads.
			this._XmlDoc.XmlResolver = null;
			this._XmlDoc.Load(this._ConfigFilePath);

		}
		public ParserLibConfig GetParserLibCfg()
		{
			ParserLibConfig parserLib;
			parserLib.ParserLibAssembly = null;
			parserLib.ParserLibType = null;
			XmlNode node = this._XmlDoc.SelectSingleNode("//ParserLib");
			if (node != null)
			{
				// Attributes are read by position, not by name: the first is the assembly and the
				// second the type.
				parserLib.ParserLibAssembly = node.Attributes[0].Value;
				parserLib.ParserLibType = node.Attributes[1].Value;
			}
			return parserLib;
		}

		public List<BizObjEntry> GetBizObjEntryCfg()
		{
			List<BizObjEntry> bizobjentryList;
			XmlNode node = this._XmlDoc.SelectSingleNode("//Entitys");
			if(node != null)
			{
				bizobjentryList = new List<BizObjEntry>();
				for(int i =0 ;i < node.ChildNodes.Count; i++)
				{
					BizObjEntry entry;
					// Each child of the first Entitys element gives its data type, assembly and
					// type name from its first three attributes, in that order.
					entry.ObjDataType = node.ChildNodes[i].Attributes[0].Value;
					entry.ObjAssembly = node.ChildNodes[i].Attributes[1].Value;
					entry.ObjTypeName = node.ChildNodes[i].Attributes[2].Value;
					bizobjentryList.Add(entry);
				}
				// An Entitys element with no children gives null, just as a missing one does,
				// never an empty list.
				if (bizobjentryList.Count <=0)
				{
					return null;
				}
				else 
				{
					return bizobjentryList;
				}
			}
			else
			{
				return null;
			}
		}



	}/*END OF CLASS CONFIGMGR*/
}
