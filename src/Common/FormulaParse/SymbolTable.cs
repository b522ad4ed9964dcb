/*
 * Keeps named variables, each with an expression and a cached value, and ties them to a formula
 * parser. The constructor reads the configuration, creates the parser and its extra method
 * libraries by reflection, and subscribes OnGetVariableValue. From then on, each variable name the
 * parser meets during Compute is looked up in this table. A variable without a value is computed
 * lazily from its expression, which can trigger further lookups, and each result is cached and
 * announced through OnValueChanged.
 */
using System;
using System.Collections;
using System.Reflection;
using Common;

namespace Common
{
	public delegate void OnSymbolStateChanged(string varName, string varExpr, string varValue);
}

namespace FormulaParse
{
	/// <summary>
	/// SymbolTable 的摘要说明.
	/// </summary>
	public class SymbolTable
	{
		/// <summary>
		/// The field is static, so all SymbolTable instances share one variable table, and each
		/// constructor replaces it with a new empty one.
		/// </summary>
		public static Hashtable  _Hash;

		private IParser _Parser;
		private OnSymbolStateChanged valueChanged;

		public event OnSymbolStateChanged OnValueChanged
		{
			add
			{
				lock(this)
				{
					valueChanged += value;
				}
			}
			remove
			{
				lock(this)
				{
					valueChanged -= value;
				}
			}
		}
		public SymbolTable()
		{
			this.Initialize();
		}

		public IParser Parser
		{
			get{
				return _Parser;
			}
			set
			{
				// Assigning a parser routes its variable lookups to this table.
				_Parser = value;
				if (_Parser != null ) 
				{
					_Parser.OnGetSymbolValue+=new OnGetSymbolEventHandler(this.OnGetVariableValue);
				}

			}

		}
		/// <summary>
		/// Symbol 的摘要说明.初始化系统时加载必要模块
		/// </summary>
		private void Initialize()
		{
			_Hash = new Hashtable();
			if (this._Parser == null) 
			{
				// The configuration is read from a file named ndsystem.dll, which ConfigMgr loads
				// as XML.
				ConfigMgr cfg = new ConfigMgr("ndsystem.dll");
				ParserLibConfig parserCfg = cfg.GetParserLibCfg();
				//load the parser
				if (parserCfg.ParserLibAssembly != null)
				{
					// The parser is created by reflection from the configured assembly and type; a
					// missing ParserLib entry throws.
					this._Parser = (IParser)this.CreateInstance
						(parserCfg.ParserLibAssembly, parserCfg.ParserLibType);
				}
				else
				{
					throw new Exception("no parser defined yet");
				}

				//#注释 ：用反射机制加载 dll 文件
				//load methodlib
				System.Collections.Generic.List<BizObjEntry> bizObjList = cfg.GetBizObjEntryCfg();
				if (bizObjList != null)
				{
					foreach(BizObjEntry entry in bizObjList)
					{
						// Each configured entry becomes an object whose public methods formulas
						// can call through that type's name.
						object invoker = this.CreateInstance(entry.ObjAssembly, entry.ObjTypeName);
						this._Parser.ImportMethodLib(invoker);
					}

				}
			}

			if (this._Parser != null) 
			{
				// From here on, the parser resolves every variable it meets during Compute through
				// OnGetVariableValue.
				this._Parser.OnGetSymbolValue+=new OnGetSymbolEventHandler(OnGetVariableValue);
				
			}


		}

		private object CreateInstance(string assemblyName, string typeName)                // #返回对象 实例
		{
			Assembly asm = System.Reflection.Assembly.Load(assemblyName);
			// Assembly.CreateInstance uses the parameterless constructor and returns null when the
			// type is not found.
			return asm.CreateInstance(typeName);
		}

		private void Uninitialize()
		{
			if (_Parser != null) 
			{
				_Parser.OnGetSymbolValue-= new OnGetSymbolEventHandler(OnGetVariableValue);
			}
		}
		public void AddVariable(string name, string Expr, string Value)
		{
			lock(_Hash)
			{
				// A new name adds an entry, and an existing one is updated in place.
				if (_Hash[name] == null) 
				{
					Symbol aVar = new Symbol();
					aVar.Name = name;
					aVar.Expr = Expr;
					aVar.Value = Value;
					_Hash.Add(name, aVar);
				}
				else
				{
					Symbol aVar = (Symbol)_Hash[name];
					aVar.Name = name;
					aVar.Expr = Expr;
					aVar.Value = Value;
				}
				
			}

			
		}
		public string GetVariableValue(string name)
		{
			Symbol Var = (Symbol) _Hash[name];
			if (string.IsNullOrEmpty(Var.Value))      //如果该变量没有value值，就用expr 表达式计算，没有expr 表达式就 报异常
			{
				if (!string.IsNullOrEmpty(Var.Expr))
				{
					lock (_Hash)
					{
						// Compute runs while the lock is held; nested lookups come back through
						// OnGetVariableValue on the same thread, and Monitor locks are re-entrant,
						// so this does not deadlock. For example, x with Expr "y*2" and y with
						// Value "3" caches "6" on x.
						Var.Value = _Parser.Compute(Var.Expr).ToString();
					}
					if (valueChanged != null)
					{
						valueChanged(name, Var.Expr, Var.Value);
					}
				}
				else
				{
					string errMsg = string.Format("Paremeter {0} no Expr and no Value.", name);
					throw new Exception(errMsg);
				}
			}

			return Var.Value;
		}

		public void SetVariable(string name, string expr, string value)
		{
			lock(_Hash)
			{
				Symbol aVariable = (Symbol)_Hash[name];
				// Only Value changes; setting it to null or empty makes the next lookup recompute
				// it from Expr.
				aVariable.Value = value;
			
			}
		}

		public void ClearAllVariable()
		{
			lock(_Hash)
			{
				_Hash.Clear();
			}
		}
		public void DeleteVariable(string name)
		{
			lock(_Hash)
			{
				_Hash.Remove(name);
			}
		}

		public void DisplayStackData()
		{
			Symbol Variable;
			foreach(string key in _Hash.Keys)
			{
				Variable = (Symbol)_Hash[key];
				string VariableName = string.Format("变量:   {0},   表达式:   {1},   值:   {2}",
					key,
					Variable.Expr== null? "" : Variable.Expr,
					Variable.Value == null ? "" : Variable.Value );
				
			}

		}
		//通过 e 事件获得
		private string OnGetVariableValue(object sender, string varible)
		{
			lock(_Hash)
			{
				// The parser calls this for each variable. A missing Value is computed from Expr
				// and cached, which may recurse into further lookups, and an unknown name throws.
				Symbol aVar = (Symbol)_Hash[varible];
				if (aVar != null)
				{
					if (string.IsNullOrEmpty(aVar.Value))
					{
						aVar.Value = _Parser.Compute(aVar.Expr).ToString();
						if (valueChanged != null)
						{
							valueChanged(varible, aVar.Expr, aVar.Value);
						}
					}
					return aVar.Value;
				}
			}
			string errMsg = string.Format("Parameter {0} not defined yet.", varible);
			throw new Exception(errMsg);	
		}

		public string Parse(string p)
		{
			return _Parser.Compute(p);
		}

		public string PreParse(ref string expr)
		{
			return _Parser.Preparse(ref expr);
		}

		public void Interprete()
		{
			lock(_Hash)
			{
				foreach(string key in _Hash.Keys)
				{
					Symbol aVar = (Symbol)_Hash[key];
					if (!string.IsNullOrEmpty(aVar.Expr))
					{
						// Each variable with an Expr is recomputed in Hashtable order, overwriting
						// its cache; a dependency not reached yet is read from its current cached
						// Value.
						aVar.Value = _Parser.Compute(aVar.Expr);
						if (valueChanged != null)
						{
							valueChanged(key, aVar.Expr, aVar.Value);
						}
					}
				}

			}
		}
	}/*END OF SYMBOL TABLE CLASS*/

}
