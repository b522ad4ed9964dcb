/*
 * Evaluates infix formula strings in two passes. InfixToPostfix splits the text into tokens with
 * GetNextToken and reorders them through the shared operator stack _Stack in GetOutput. Calculate
 * then walks the space-separated postfix with its own operand stack: operators act on
 * single-precision values through Compute(left, op, right), names that Getfunction resolves are
 * invoked by reflection from the libraries in _Hash, and any other name is a variable whose value
 * comes from the OnGetSymbolValue event. Preparse runs the same walk without computing and reports
 * variables and functions through OnMatchVariable and OnMatchRelation. Every value passes between
 * these steps as a string.
 */
using System;
using System.Collections;
using System.Reflection;
using Common;

namespace FormulaParse
{
	public class AlgorithmParser : IParser
	{
		public const double deltaZero = 1e-9;

		#region Events definition
		public event OnGetSymbolEventHandler OnGetSymbolValue;
		public event OnMatchVariable OnMatchVariable;
		public event OnMatchRelation OnMatchRelation;
		#endregion

		/// <summary>
		/// Holds pending operators and function names during conversion to postfix; InfixToPostfix
		/// empties it at the end of each conversion.
		/// </summary>
		private Stack _Stack = null;      //形式表达式堆栈
		/// <summary>
		/// Maps a library key, either a type's full name or "Math" for System.Math, to its
		/// ClsMethodLib.
		/// </summary>
		private Hashtable _Hash;

		#region constructor method

		public AlgorithmParser()
		{
			_Stack = new Stack();
			this.LoadDefaultMathLib();
		}

		private void LoadDefaultMathLib()
		{
			// _Hash must exist before ImportMethodLib, which adds to it; the MathLib instance goes
			// in under its full type name.
			this._Hash = new Hashtable();
			IMathLib aLib = new MathLib();
			this.ImportMethodLib(aLib);

			ClsMethodLib clsLib = new ClsMethodLib();
			Type lib_Type = typeof(System.Math);

		    // "System.Math" becomes "Math", the key Getfunction uses for bare names like Sin;
		    // Invoker stays null because these methods are static.
		    clsLib.Name = lib_Type.FullName.Replace("System.", "");
			clsLib.Invoker = null;
			clsLib.MethodTable = new Hashtable();

			MethodInfo[] methodInfos = lib_Type.GetMethods();
			foreach(MethodInfo mi in methodInfos)
			{
				// Overloads share a name, so one is kept per name: the one taking only doubles
				// where there is one, else the first that GetMethods returns.
				MethodInfo kept = (MethodInfo)clsLib.MethodTable[mi.Name];
				if (kept == null || (Array.TrueForAll(mi.GetParameters(), p => p.ParameterType == typeof(double))
					&& !Array.TrueForAll(kept.GetParameters(), p => p.ParameterType == typeof(double))))
				{
					clsLib.MethodTable[mi.Name] = mi;
				}
			}
			this._Hash.Add(clsLib.Name, clsLib);
		}
		#endregion  constructor method

		#region "Public method"
		//Using the reverse polish notation algorithm to computate the role

		//计算中缀表示公式的值
		public string Compute(string tokens)
		{
			//将中缀形式表达式转换成后缀形式表达式
			return Calculate(InfixToPostfix(tokens));
		}

		//获得下一个标记
		private string GetNextToken(ref int pos, string tokens, ref bool isOperator)
		{
			// pos moves past each consumed character, so afterwards it points at the first unread
			// one; isOperator tells InfixToPostfix whether to route the token through GetOutput.
			char ch;
			//保存解析结果
			string aToken = "";

			//集中式遍历 本句话
			for (int index = pos; index < tokens.Length; index++)
			{
				//逐个检查字符是否为运算符，这些是所有可能的运算符
				
				pos += 1;
				// Letters, digits and dots build one token, so "Math.Sin", "x1" and "3.5" each
				// come back whole.
				ch = tokens[index];
				
				//##如果是文字也可以
				if (char.IsLetterOrDigit(ch) || ch == '.')
				{
					//如果字符不是运算符，则将其放置到临时变量中',
					aToken+= ch;
				}
				//如果字符是一个运算符，进行下列处理:
				//	1 如果上述临时变量为空，返回当前运算符
				//	2 如果上述临时变量不为空，回退一个字符，
				//		返回当前临时变量的内容
				else if (this.IsOperator(ch))
				{
					if (aToken == "") //前面的字符为空
					{
						//This is important for Nagtive nubmer like -1.2
						//Sign != operator
						//前面的字符时数学符号，返回当前运算符

						if (IsSign(ch, pos-1, tokens))
						{
							// Unary signs become the markers "$" and "@" so later steps can tell
							// them from binary + and -; for example, "-2" yields "@" and then "2".
							if (ch == '+')
							{
								aToken = "$";
							}
							else if (ch == '-')
							{
								aToken = "@";
							}
							isOperator = true;
							break;
						}

						isOperator = true;
						aToken = ch.ToString();
						break;
					}
					else                 //前面的字符不为空，则将当前运算符放回堆栈。
					{
						// The operator ends the operand collected so far, and pos-- leaves it for
						// the next call: "a+b" returns "a" first, then "+".
						isOperator = false;
						pos--;
						break;
					}
				}
				//else nothing，获得符号
				else 
				{
					// Any other character ends the token and is skipped by itself.
					break;
				}
			}
			
			// A name Getfunction can resolve is flagged as an operator, so GetOutput puts it on
			// the operator stack instead of in the output.
			if (IsFunction(aToken)){
				isOperator = true;
			}
				
			return aToken;
		}

		//if it is operator 
		//	if (operatot == ")")
		//		pop operator until '('
		//	else
		//		pop operator from stack until operation == "(" 
		//		put all operator (at the top of stack) with prioity greather than aOperator to output until op met "(" 
		//		finally push apOperator at the top of stack
		//
		//else
		//	output the operand 
		private string GetOutput(string aOperator)
		{
			// Returns the operators popped to the output, separated by spaces, or "" when nothing
			// is popped; the current operator is pushed unless it is ')' or ','.
			string top;

			string result = "";

			//如果为")",一直弹出到"("
			if (aOperator[0] == ')')
			{
				// ')' pops into the output down to the matching '(', which is dropped; without a
				// matching '(' it empties the stack.
				top = _Stack.Pop();
				while((top!= null) && (top != "("))
				{
					result = result + top + " " ;
					top = _Stack.Pop();
				}
			}
			else if (aOperator[0] == '@' || aOperator[0] == '$')
			{
				// Unary markers are pushed without popping anything, so they wait for an operator
				// of equal or lower priority: "-2*3" becomes "2 3 * @" and "-2+3" becomes "2 @ 3
				// +".
				_Stack.Push(aOperator);
			}
			else
			{
				//弹出堆栈中的运算符
				top = _Stack.Pop();
				
				//获得当前操作符的优先级
				int aPriority = this.GetOperatorPriority(aOperator);
				
				//一直弹出堆栈，直到满足对应情况为止
				while (top != null)
					//如果堆栈中的运算符的优先级不是小于当前操作符的优先级或当前运算符的之前的操作符不是“（”
				{
					//获得当前弹出的操作符的优先级
					int bPriority = this.GetOperatorPriority(top);

					//如果满足出栈条件，更新后缀表达式
					if (bPriority >= aPriority && top != "(")
					{
						// Popping on equal priority makes operators left-associative: "8-3-2"
						// becomes "8 3 - 2 -", which gives 3. '(' is never popped here, so it acts
						// as a barrier.
						result = result + top + " ";
						top = _Stack.Pop();
					}
					else   //如果不满足出栈条件，将top中的操作符放回堆栈，然后退出。
					{
						//恢复堆栈中的原有状态
						_Stack.Push(top);
						break;
					}
				}
				// ',' only flushes operators down to the enclosing '(' and is not kept, which
				// separates function arguments: "Math.Pow(1+1,3)" becomes "1 1 + 3 Math.Pow".
				if (aOperator != ",")
				{
					//某个操作符放回堆栈
					_Stack.Push(aOperator);
				}
			}
			return result.TrimEnd(' ');
		}

		/// <summary>
		/// Maps a unary marker back to the binary operator that Calculate applies as 0 op x; any
		/// other token gives null.
		/// </summary>
		private string  GetSingleOperator(string op)
		{
			switch(op)
			{
				case "@":
					return "-" ;
				case "$":
					return "+";
			}
			return null;
		}

		//检查一个是数学运算符号
		private bool IsSign(char token, int pos, string tokens)
		{
			char ch;

			switch(token)
			{
				case '+':
				case '-':
				{

					// + or - counts as a sign at the start, or after any character other than a
					// letter, digit or ')': the '-' in "2*-3" or "(-1)" is a sign, the one in
					// "a-1" is not.
					if (pos == 0)
					{
						return true;
					}
					//如果前一个字符是运算符，当前运算符是数学运算符
					else
					{
						ch = tokens[pos-1];
						

						//-sign
						if (char.IsLetterOrDigit(ch) || (ch == ')'))
						{
							return false;
						}
						else
						{
							return ((ch == '>') 
								|| (ch == '(')
								|| (ch == '*')
								|| (ch == '/')
								|| (ch == '+')
								|| (ch == '-') 
								|| true);
						}
					}
				}
				default:
				{
					return false;
				}

			}
		}

		//检查是否为运算符
		private bool IsOperator(char token)
		{
			//&, |
			return ("&|<!>=^#,+-*/%()$@".IndexOf(token.ToString()) >= 0);

		}

		//#如果 是这几个运算符 @ $ 返回真
		private bool IsSingleOperator(string token)
		{
			return ("@$".IndexOf(token) >= 0);
		}
		//获得运算符的优先级
		private int GetOperatorPriority(string token)
		{
			// Higher binds tighter: * / % (4), then + -, "$" and "@" (3), then comparisons (2),
			// then & and | (1), then ',' (0). '(' (7) is never popped by priority, and any other
			// token, in practice a function name, gets 6.
			switch(token[0])
			{
				case'+':
					return 3;
				case'-':
					return 3;
				case'%':
					return 4;
				case'*':
					return 4;
				case'/':
					return 4;
				case'(':
					return 7;
				case'$':
					return 3;
				case'@':
					return 3;
				case'!':
					return 2;
				case'#':
					return 2;
				case'<':
					return 2;
				case'=':
					return 2;
				case'>':
					return 2;
				case'^':
					return 2;
				case')':
					return -1;
				case'&':
					return 1;
				case'|':
					return 1;
				case',':
					return 0;
				default:
					return 6;
			}
		}

		//将参数公式转化为后缀表达式
		private string InfixToPostfix(string infixTokens)
		{
			string netToken;
			bool isOperator;

			System.Text.StringBuilder formatStringBuilder 
				= new System.Text.StringBuilder();

			//替换参数公式中的所有空格符号
			string replacedString = infixTokens.Replace(" ", "");
			//循环指针
			int pos = 0;
			//参数公式的长度
			int length = replacedString.Length;

			// Each pass reads one token: operands go straight to the output, while operators and
			// function names go through GetOutput, which may emit several popped operators at
			// once.
			while (pos < length)
			{
				isOperator = false;

				//获得的当前标记
				netToken = GetNextToken(ref pos, replacedString, ref isOperator);

				//如果是运算符，则需要进行额外处理
				if (isOperator)
				{
					netToken = GetOutput(netToken);
				}

				// GetOutput returns "" when it only pushes, and a skipped character yields "", so
				// empty pieces are dropped to keep exactly one space between tokens.
				if (netToken != "" && netToken != " ")
				{
					//进行格式化处理
					formatStringBuilder.Append(netToken.Trim() + " ");
				}
			}

			//输出堆栈中的运算符
			string aToken = _Stack.Pop();

			// Operators still on the stack are emitted top first, so "1+2*3" ends as "1 2 3 * +";
			// this also leaves _Stack empty for the next call.
			while(aToken != null)
			{
				formatStringBuilder.Append(aToken + " ");
				aToken = _Stack.Pop();
			}


			//从后向前删除多余的空格。
			return formatStringBuilder.ToString().TrimEnd(' ');
		}

		//按照标准计算方法计算
		private string Calculate(string postfixTokens)
		{
			string computeResult = null;

	
			string leftoperand = null, rightoperand = null;
			string op = null;
			string eachToken = null;
			MethodInfo methodInfo = null;
			object invoker = null;

			// Tokens are separated by single spaces; the operand stack holds numbers, variable
			// names and intermediate results, all as text.
			string[] tokens = postfixTokens.Split(' ');
			Stack operandStack = new Stack();
			int index;

			for (index = 0; index < tokens.Length; index++)
			{
				eachToken = tokens[index];
				#region if token if operator 
				// In the postfix text, operators are always one character long; longer tokens are
				// functions or operands.
				if (this.IsOperator(eachToken[0]) && eachToken.Length == 1)			//单符号运算符
				{
					#region Single Operator Condition 
					if (this.IsSingleOperator(eachToken))		//是否为带符号的数-1 -2 +1 +2
					{
						// A marker with nothing beneath it pops null, which IsVariable rejects
						// with an exception.
						rightoperand = operandStack.Pop(); 
						op = GetSingleOperator(eachToken);

						if (this.IsVariable(rightoperand))           //如果右操作数为变量或非数值型
						{
							if (this.OnGetSymbolValue != null)
							{
								//值强制转换成单精度浮点型
								rightoperand = FormatValue(OnGetSymbolValue(this, rightoperand), "System.Single").ToString();
							}
							else
							{
								string errMsg = string.Format("Parameter {0} shold has value", rightoperand);
								throw new Exception(errMsg);
							}
						}
						else        //如果右操作数为常数
						{
							// Constants also pass through Single, so every operator works in
							// single precision; "-2.5" arrives here as "2.5" and Compute("0", "-",
							// "2.5") gives "-2.5".
							rightoperand = FormatValue(rightoperand, "System.Single").ToString();
						}
						
						//计算
						operandStack.Push(Compute("0",op , rightoperand));	//0 与 rightoperand 运算
					}
					#endregion Single Operator Condition
					else //双符号运算,参与加减乘除运算
					{ 	
						leftoperand = null;              
						rightoperand = null ;  
						#region Double Operator Condition

						// The right operand is on top, so it is popped first: for "8 3 -" the
						// right operand is 3 and the left is 8.
						rightoperand = operandStack.Pop();
						op = eachToken;
						leftoperand = operandStack.Pop();
						
						//假如左操作数为变量或非数值串
						if (this.IsVariable(leftoperand))
						{
							if (this.OnGetSymbolValue != null)
							{
								leftoperand = FormatValue(OnGetSymbolValue(this, leftoperand), "System.Single").ToString();
							}
							else
							{
								string errMsg = string.Format("Parameter {0} shold has value", leftoperand);
								throw new Exception(errMsg);
							}
						}
						else            //假如左操作数为数值型
						{
							leftoperand = FormatValue(leftoperand, "System.Single").ToString();
						}
						
						if (this.IsVariable(rightoperand))      //右操作数为变量或非数值串
						{
							if (this.OnGetSymbolValue != null)
							{
								rightoperand = FormatValue(OnGetSymbolValue(this, rightoperand), "System.Single").ToString();
							}
							else
							{
								string errMsg = string.Format("Parameter {0} shold has value", rightoperand);
								throw new Exception(errMsg);
							}
						}
						else
						{
							rightoperand = FormatValue(rightoperand, "System.Single").ToString();
						}
						
						//压栈
						operandStack.Push(Compute(leftoperand, op, rightoperand));
						#endregion Double Operator Condition
					}
				}//单运算符计算结束
				else if( (Getfunction(eachToken, ref invoker, ref methodInfo)) != null)  //处理函数调用 eachToken解析完成
				{
					string p = null;

					//获得当前函数的形参列表
					ParameterInfo[] parameterInfos = methodInfo.GetParameters();	
					
					//#根据形参的个数 创建实参数组
					object []parameters = new object[parameterInfos.Length];		

					//按照从右到左的顺序依次从堆栈中取出相应的参数
					for(int k = parameterInfos.Length - 1; k >=0; k --)		
					{
						// Arguments come off the stack last-first, so for "2 3 Math.Pow" k=1 takes
						// 3 and k=0 takes 2.
						p = operandStack.Pop() ; 
						//如果参数实参为空，表示形式参数个数大于实际参数个数，报错	#避免数组越界
						if (p == null)                                         
						{
							throw new Exception("The number of parameters do not matched!");
						}
						if (this.IsVariable(p))//实参为变量                    
						{
							if (this.OnGetSymbolValue != null)//引用
							{
								// Each argument is converted by its parameter's type name, such as
								// "Double" or "Decimal"; a type FormatValue does not list becomes
								// int 0.
								parameters[k] = FormatValue(OnGetSymbolValue(this, p), parameterInfos[k].ParameterType.Name);
							}
							else
							{
								string errMsg = string.Format("Parameter {0} shold has value", parameterInfos[k].Name);
								throw new Exception(errMsg);
							}
						}
						else              //实参为常数
						{
							parameters[k] = FormatValue(p, parameterInfos[k].ParameterType.Name);
						}
						
					}																//形参赋值完成
					
					//实际参数
					if (methodInfo != null)                                       
					{
						//如果空对象，且方法不是静态方法，返回异常
						if(!methodInfo.IsStatic && invoker == null)
						{
							string errMsg = string.Format("object needed for function {0} being called.", p);
							throw new Exception(errMsg);
						}
						
						try
						{
							// A null return value or any exception inside the function is
							// raised as an error, so no operand goes missing.
							string result = methodInfo.Invoke(invoker, parameters).ToString();

							operandStack.Push(result);                          //函数执行完成，返回值放栈中待运算
						}
						
						catch (Exception ex)
						{
							throw new Exception(string.Format("function {0} can not be computed.", eachToken), ex);
						}
					}
					else
					{
						string errMsg = string.Format("function {0} being implemented yet.", p);
						throw new Exception(errMsg);
					}
				}//函数处理结束
				else
				{
					// Numbers and variable names are pushed as text and resolved only when an
					// operator or function consumes them.
					operandStack.Push(eachToken);
				}
				#endregion
			}//循环结束

			// The top of the stack is the result, so a formula that is a bare variable returns its
			// name unresolved.
			computeResult = operandStack.Pop();
			return computeResult;
		}

		//判断计算字符串是否为变量（非纯数值串）
		private bool IsVariable(string p)
		{
			if (string.IsNullOrEmpty(p))
			{
				throw new Exception("Parameter can not be null.");
			}

			bool result = true; //假设为true，表示为变量。

			// Only text that starts with a digit or a sign and parses as a double counts as a
			// number: "3.5" and "1e5" are numbers, while "x1" and ".5" are variables.
			if (char.IsDigit(p[0]) || p[0] == '+' || p[0] == '-')
			{
				double d;
				result =!double.TryParse(p , out d);
			}
			return result;	

		}

		private bool IsFunction(string p)
		{
			// Runs the same lookup as Getfunction, only to test whether a token names a function.
			System.Reflection.MethodInfo methodInfo = null;                 
			object invoker = null;
			Getfunction(p ,ref invoker , ref methodInfo); 
			return methodInfo != null;
		}
		//把参数值 转化参数类型
		private object FormatValue(string p, string type)
		{
			//#转化结束返回相应类型
			switch (type)
			{
				// Both short and full type names are accepted because callers pass either
				// ParameterType.Name, such as "Double", or "System.Single".
				case "Int16":
				case "System.Int16":
					return Convert.ToInt16(p);
				case "Int32":
				case "System.Int32":
					return Convert.ToInt32(p);
				case "Double":
				case "System.Double":
					return Convert.ToDouble(p);
				case "Single":
				case "System.Single":
					return Convert.ToSingle(p);
				case "Decimal":
				case "System.Decimal":
					return Convert.ToDecimal(p);
				case "Int64":
				case "System.Int64":
					return Convert.ToInt64(p);
			}
			//#未知类型返回 0
			return 0;
		}

		private System.Reflection.MethodInfo Getfunction(string token, ref object invoker, ref System.Reflection.MethodInfo methodInfo)
		{
			// A dotted token is a qualified name, while a bare one is looked up only in the
			// System.Math table, so "Sin" works but MathLib's Gre must be written "MathLib.Gre".
			int index = token.IndexOf(".");
			//Math.Sin
			if (index > 0)
			{
				//System.Multimedia.MathServices.Math.Sin
				string[] strs = token.Split('.');
				// Three parts name the library by namespace and type: "FormulaParse.MathLib.Gre"
				// looks up the key "FormulaParse.MathLib".
				if (strs.Length == 3)
				{
					string key = strs[0] + "." + strs[1]; 
					string method = strs[2];
					ClsMethodLib tmpLib = (ClsMethodLib)this._Hash[key];

					if (tmpLib == null)
					{
						return null;
					}
					Hashtable hashtable = tmpLib.MethodTable;
					if (hashtable[method] == null)
					{
						return null;
					}

					invoker = tmpLib.Invoker;                                 //为方法所依赖的对象，谁来调用该方法
					methodInfo = (MethodInfo)(tmpLib.MethodTable[method]);

					return methodInfo;
				}
				else
				{
					// Otherwise the first two parts are taken as type and method, and the first
					// key ending with that type name whose table has the method wins, in Hashtable
					// order. A number like "1.5" also arrives here and normally matches no key,
					// giving null.
					string tmpClass = strs[0];
					string method = strs[1];
					foreach(string key in this._Hash.Keys)
					{
						if (key.EndsWith(tmpClass))
						{
							ClsMethodLib tmpLib = (ClsMethodLib)this._Hash[key];
							Hashtable hashtable = tmpLib.MethodTable;
							if (hashtable[method] != null)
							{
								methodInfo = (MethodInfo)(hashtable[method]);
								invoker = tmpLib.Invoker;
								return methodInfo;
							}
						}
				
					}

				}

			}
			else                        //属于标准的运算
			{
				ClsMethodLib tmpLib = (ClsMethodLib)this._Hash["Math"];
				if (tmpLib == null)
				{
					return null;
				}
				Hashtable hashtable = tmpLib.MethodTable;
				if (hashtable[token] == null)
				{
					return null;
				}

				invoker = tmpLib.Invoker;

				methodInfo = (MethodInfo)(tmpLib.MethodTable[token]);

				//#返回调用方法的信息
				return methodInfo;
				
				
			}
			return null;
		}

		//计算
		private string Compute(string leftoperand, string op, string rightoperand)
		{
			// Works in float. Comparisons and logic return "1" or "0", and because every operator
			// is one character, '#' stands for >= and '!' for <=.
			float evu,result;
			switch(op)
			{
					//完成自动转化
				case "+":
					result = float.Parse(leftoperand) + float.Parse(rightoperand);
					return result.ToString();
				case "-":
					result = float.Parse(leftoperand) - float.Parse(rightoperand);
					return result.ToString();
				case "*":
					result = float.Parse(leftoperand)  * float.Parse(rightoperand) ;
					return result.ToString();
				case "/":
					evu = float.Parse(rightoperand);
					// A divisor within 1e-9 of zero counts as zero, so 0.0000000001 also throws.
					if (evu > -deltaZero && evu < deltaZero)
					{
						throw new Exception("Divided by Zero");
					}
					else
					{
						result = float.Parse(leftoperand)  / evu ;
						return result.ToString();
					}
				case "%":
					return (float.Parse(leftoperand) % float.Parse(rightoperand)).ToString();
				case ">":
					return ((float.Parse(leftoperand) > float.Parse(rightoperand)) ? "1" : "0");
				case "#":
					return ((float.Parse(leftoperand) >= float.Parse(rightoperand)) ? "1" : "0");
				case "<":
					return ((float.Parse(leftoperand) < float.Parse(rightoperand)) ? "1" : "0");
				case "!"://less than or equal
					return ((float.Parse(leftoperand) <= float.Parse(rightoperand)) ? "1" : "0");
				case "&":
					// Any value above 0 counts as true, so -1 & 1 gives "0".
					return ((float.Parse(leftoperand) > 0 && 
						float.Parse(rightoperand) > 0) ? "1" : "0");
				case "|":
					return ((float.Parse(leftoperand) > 0 || 
						float.Parse(rightoperand) > 0) ? "1" : "0");
				case "=":
					// '=' and '^' (not equal) compare in double with a 1e-9 tolerance.
					return ((Math.Abs(double.Parse(leftoperand) - double.Parse(rightoperand)) < 1e-9) ? "1" : "0");
				case "^":
					return ((Math.Abs(double.Parse(leftoperand) - double.Parse(rightoperand)) >= 1e-9) ? "1" : "0");
				default:
					return null;
			}

		}

		//加入预定义的自定义方法库
		public void ImportMethodLib(object invoker)
		{
			// Registers every public method of the object's type, inherited ones included, under
			// the type's full name, with the object as invoker so instance methods can run.
			// Importing a second object of the same type throws, because Hashtable.Add rejects the
			// duplicate key.
			ClsMethodLib clsLib = new ClsMethodLib();
			Type lib_Type = invoker.GetType();
			clsLib.Name = lib_Type.FullName;
			clsLib.Invoker = invoker;
			clsLib.MethodTable = new Hashtable();
			MethodInfo[] methodInfos = lib_Type.GetMethods();
			#region  装配外部方法到系统方法库
			foreach(MethodInfo mi in methodInfos)
			{
				// Only the first overload GetMethods returns is kept for each name, with no
				// preference for double parameters as in the System.Math table.
				if (clsLib.MethodTable[mi.Name] == null)
				{
					clsLib.MethodTable.Add(mi.Name, mi);
				}
			}
			
			//#只对系统方法库hashtable 操作
			this._Hash.Add(clsLib.Name, clsLib);
			#endregion
		}

		public string Preparse(ref string relation)
		{
			// Empty input returns null and leaves relation unchanged.
			if (string.IsNullOrEmpty(relation))
			{
				return null;
			}

			//将关系运算的第一个参数转换为后续表达式
			string formatted_relation = this.InfixToPostfix(relation);

			//返回值与转换的中间变量
			string compute_Result = null;
			string leftoperand = null;
			string rightoperand = null;
			string op = null;
			string eachToken = null;
			MethodInfo methodInfo = null;
			object invoker = null;
			// Walks the postfix like Calculate but computes nothing: each operator or function
			// result is the placeholder "0", so only OnMatchVariable and OnMatchRelation reveal
			// what the formula uses.
			string[] tokens = formatted_relation.Split(' ');
			Stack operand_Stack = new Stack();
			int index;
			//格式化后缀表达式
			for (index = 0; index < tokens.Length; index++)
			{
				//检查是否是运算符
				eachToken = tokens[index];
				//如果运算符，一种　aaa(),如果是单个字符的运算符
				if (this.IsOperator(eachToken[0]) && eachToken.Length == 1)	//运算符
				{	
					#region "Operator Only one"				//处理单运算符

					if (this.IsSingleOperator(eachToken))		//是否是-1或+1,进行正负转换
					{
						rightoperand = operand_Stack.Pop(); 
						op = this.GetSingleOperator(eachToken);

						if (this.IsVariable(rightoperand))           //获得变量但非数值型
						{
							if (this.OnMatchVariable != null)
							{
								this.OnMatchVariable(this, rightoperand);
							}
						}

						
						operand_Stack.Push("0");
					}
					#endregion
					else //双符号运算,用于加减乘除
					{
						#region Double Operator "For + - * / ".....

						leftoperand = null;
						rightoperand = null ;

						rightoperand = operand_Stack.Pop();
						op = eachToken;
						leftoperand = operand_Stack.Pop();
						
						if (this.IsVariable(leftoperand))
						{
							if (this.OnMatchVariable != null)
							{
								this.OnMatchVariable(this, leftoperand);
							}
						}
						
						if (this.IsVariable(rightoperand))      //decide whether is variable
						{
							if (this.OnMatchVariable != null)
							{
								this.OnMatchVariable(this, rightoperand);
							}
						}
						

						operand_Stack.Push("0");
						#endregion
					}
						

				}//单运算符计算结束
				//检查是否是函数
				else if( (Getfunction(eachToken, ref invoker, ref methodInfo)) != null)
				{
					// For "a+Math.Sin(b)" the postfix is "a b Math.Sin +", so Math.Sin is reported
					// first, then b, then a.
					if (this.OnMatchRelation != null)
					{
						this.OnMatchRelation(this, eachToken);
					}
					string p = null;
					ParameterInfo[] parameterInfos = methodInfo.GetParameters();
					for(int k = parameterInfos.Length - 1; k >=0; k --)
					{
						p = operand_Stack.Pop() ; 
						if (p == null)
						{
							throw new Exception("The number of parameters do not matched!");
						}
						if (this.IsVariable(p))//实参为变量
						{
							if (this.OnMatchVariable != null)
							{
								this.OnMatchVariable(this, p);
							}
						}
					}
					if (methodInfo != null)
					{
						//如果空对象，且方法不是静态方法，返回异常
						if(!methodInfo.IsStatic && invoker == null)
						{
							string errMsg = string.Format("object needed for function {0} being called.", eachToken);
							throw new Exception(errMsg);
						}

						try
						{
							operand_Stack.Push("0");
						}
						catch
						{
						}
					}
					else
					{
						string errMsg = string.Format("function {0} being implemented yet.", eachToken);
						throw new Exception(errMsg);
					}
					//function over
				}//函数处理结束
				else
				{
					operand_Stack.Push(eachToken);
				}
			}

			// Usually "0"; a formula that is a single operand returns that operand.
			compute_Result = operand_Stack.Pop();

			// The caller's string is replaced by its postfix form.
			relation = formatted_relation;

			return compute_Result;
		}
		#endregion
	}
}
