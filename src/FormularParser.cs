/*
 * Evaluates an infix arithmetic expression string to a float, including calls to functions
 * registered by name. Calculate first converts the input to a space-separated postfix string,
 * using OpStack for operators, parentheses and function names. It then walks that postfix string
 * with basket, which holds intermediate values as invariant-culture strings. A function token pops
 * as many values as its registered parameter count. OpStack and basket are instance fields reused
 * across calls, and both are emptied before Calculate returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
public class FormularParser
{
	public delegate float fP(params float[] pList);  
	/// <summary>
	/// Pairs a registered delegate with the number of values it takes from the value stack when
	/// called.
	/// </summary>
	protected struct FunctionMapValue
	{
		private fP m_FunctionOp;
		private byte m_NumOfParams;
		
		public FunctionMapValue(fP Functor,byte NumOfParams)
		{
			m_FunctionOp = Functor;
			m_NumOfParams = NumOfParams;
		}
		
		public fP FunctionOp
		{
			get { return m_FunctionOp; }
			set { m_FunctionOp = value; }
		}
		
		public byte NumOfParams
		{
			get { return m_NumOfParams; }
			set { m_NumOfParams = value; }
		}
	};
	
	
	private enum OpPrecedance : int { Plus = 1, Minus = 1, Multiply = 2, Divide = 2, Exponent = 3, Unary = 4, Parenthesis = 5 };
	private Stack<string> OpStack;
	private Stack<string> basket;
	private Dictionary<string, FunctionMapValue> FunctionsWithParams;
	
	public FormularParser()
	{
		OpStack = new Stack<string>();
		basket = new Stack<string>();
		FunctionsWithParams = new Dictionary<string, FunctionMapValue>();
	}
	
	
	static FormularParser Instance = null;
	
	/// <summary>
	/// Letters rank above every arithmetic operator. Any character not listed, including '%', ranks
	/// with '+'.
	/// </summary>
	private OpPrecedance getPrecedance(char c)
	{
		if(c == '+')
		{
			return OpPrecedance.Plus;
		}
		else if(c == '-')
		{
			return OpPrecedance.Plus;
		}
		else if(c == '*')
		{
			return OpPrecedance.Multiply;
		}
		else if(c == '/')
		{
			return OpPrecedance.Multiply;
		}
		else if(c == '^')
		{
			return OpPrecedance.Exponent;
		}
		else if(Char.IsLetter(c))
		{
			return OpPrecedance.Unary;
		}
		else if((c == '(') || (c == ')'))
		{
			return OpPrecedance.Parenthesis;
		}
		
		return OpPrecedance.Plus;
	}
	
	public void AddFunctionToLib(string name, byte NumOfParams, fP functor)
	{
		 FunctionMapValue fmv = new FunctionMapValue(functor,NumOfParams);
		 // Assigning through the indexer replaces an earlier function of the same name instead of
		 // throwing.
		 FunctionsWithParams[name] = fmv;
	}
	
	/// <summary>
	/// Leaves CurrIndex on the last character taken so the caller's i++ moves past the number. For
	/// example, "12.5+3" read from index 0 returns "12.5" with CurrIndex at 3.
	/// </summary>
	private string extractNumber(string StrInput, ref int CurrIndex)
	{
		string output = null;
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		builder.Append(StrInput[CurrIndex]);
		
		while( (CurrIndex < StrInput.Length-1) && ( (Char.IsDigit(StrInput[CurrIndex+1]) || StrInput[CurrIndex+1]=='.') ) )
		{
			builder.Append(StrInput[CurrIndex+1]);
			CurrIndex++;
		}
		
		output = builder.ToString();
		return output;
	}
	
	/// <summary>
	/// Works like extractNumber but collects a run of letters, such as a function name.
	/// </summary>
	private string getFunction(string StrInput, ref int CurrIndex)
	{
		string output = null;
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		builder.Append(StrInput[CurrIndex]);
		
		while( (CurrIndex < StrInput.Length-1) && (Char.IsLetter(StrInput[CurrIndex+1])) )
		{
			builder.Append(StrInput[CurrIndex+1]);
			CurrIndex++;
		}
		
		output = builder.ToString();
		
		return output;
	}
	
	private bool IsAnOperator(char c)
	{
		bool result = false;
		if(c == '+' || c == '-' || c == '*' || c == '/' || c == '%' || c == '^' )
			result = true;
		
		return result;
	}
	private float ApplyOperation(char op,float lval,float rval)
	{
		float result = 0.0f;
		
		if(op == '+')
		{
			result = lval + rval;
		}
		else if(op == '-')
		{
			result = lval - rval;
		}	
		else if(op == '*')
		{
			result = lval * rval;
		}
		else if(op == '/')
		{
			result = lval / rval;
		}
		else if(op == '%')
		{
			result = lval % rval;
		}
		else if(op == '^')
		{
			result = (float)Math.Pow(lval, rval);
		}
		return result;
	}
	
	/// <summary>
	/// An equal-rank '^' is not popped, so exponents group from the right. For "2^3^2", the second
	/// '^' stays pushed and the result is 2^9.
	/// </summary>
	private bool IsHigherPrecedence(char OpInStack, char Op)
	{
		bool result = false;
		
		OpPrecedance OpInStackOp = getPrecedance(OpInStack);
		OpPrecedance Op1Op = getPrecedance(Op);
		
		if(OpInStackOp > Op1Op || (OpInStackOp == Op1Op && Op != '^'))
			return true;
		
		return false;
	}
	
	private bool IsAFunction(string name)
	{
		bool IsFunction = false;
		if(Char.IsLetter(name[0]))
		{
			IsFunction = true;
		}

		return IsFunction;
	}
	
	public float Calculate(string StrInput)
	{
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		List<string> container = new List<string>();
		
		float FinalResult = 0.0f;
		
		// First pass: builds the postfix string, ending each token with a space.
		for(int i=0;i < StrInput.Length;i++)
		{
			if(Char.IsDigit(StrInput[i]))
			{
				string Number = extractNumber(StrInput,ref i);
				builder.Append(Number+" ");
			}
			else if(Char.IsLetter(StrInput[i]))
			{
				string funcName = getFunction(StrInput,ref i);
				OpStack.Push(funcName);
			}
			else if(StrInput[i] == ',')
			{
				// A comma flushes its argument's operators so that each argument is complete in
				// the output before the next one starts.
				while(OpStack.Peek() != "(")
				{
					builder.Append(OpStack.Pop()+ " ");
				}
			}
			else if(IsAnOperator(StrInput[i]))
			{
				// Operators of higher precedence, or of equal precedence for left-associative ones,
				// are moved to the output before the new one is pushed.
				while( (OpStack.Count != 0) && (IsAnOperator(OpStack.Peek().ToCharArray()[0])) && (IsHigherPrecedence(OpStack.Peek().ToCharArray()[0],StrInput[i])) )
				{
					builder.Append(OpStack.Pop() + " ");
				}
				OpStack.Push(StrInput[i].ToString());
			}
			else if(StrInput[i] =='(')
			{
				OpStack.Push(StrInput[i].ToString());
			}
			else if(StrInput[i] == ')')
			{
				while((OpStack.Count != 0) && (OpStack.Peek() != "("))
				{
					builder.Append(OpStack.Pop() + " ");
				}
				// Discards the matching "(". A function name found beneath it is emitted after its
				// arguments.
				OpStack.Pop();
				if((OpStack.Count != 0) && IsAFunction(OpStack.Peek()))
				{
					builder.Append(OpStack.Pop() + " ");
				}
			}	
		}
		
		while(OpStack.Count > 0)
		{
			builder.Append(OpStack.Pop()+" ");
		}
		// The trailing space leaves an empty last element, so the loop below stops one element
		// short of it.
		container.AddRange(builder.ToString().Split(' '));
		
		// Second pass: evaluates the postfix tokens in order.
		for(int i=0; i < (container.Count - 1); i++)
		{
			if( (IsAnOperator(container[i][0])) && (basket.Count>1) )
			{
				// The right operand is popped first, so "5 2 -" gives 5 - 2 = 3.
				float b = float.Parse(basket.Pop(), CultureInfo.InvariantCulture);
				float a = float.Parse(basket.Pop(), CultureInfo.InvariantCulture);
				char op = container[i][0];
				float res = ApplyOperation(op,a,b);
				
				basket.Push(res.ToString(CultureInfo.InvariantCulture));
			}	
			else if( (IsAnOperator(container[i][0])) && (basket.Count==1) )
			{
				float EqVal = float.Parse(basket.Pop(), CultureInfo.InvariantCulture);
				float res =0.0f;
				char op = container[i][0];
				if(op == '/' || op == '*')
		        {
		            res = 1;
		        }
				else if(op == '+' || op == '-')
		        {
		            res = 0;
		        }
				else if(op == '%')
				{
					res = EqVal + 1;
				}
				float result = ApplyOperation(op,res,EqVal);
				
				basket.Push(result.ToString(CultureInfo.InvariantCulture));
			}
			else if(Char.IsDigit(container[i][0]))
			{
				basket.Push(container[i]);
			}
			else if(IsAFunction(container[i]) )
			{
				string name = container[i];
				
				if(FunctionsWithParams.ContainsKey(name))
				{
					Stack<float> ParamsList = new Stack<float>();
					// Values popped here come off in reverse. Popping ParamsList restores call
					// order, so f(a,b) receives [a, b].
					int RepeatCount = FunctionsWithParams[name].NumOfParams;
					for(int s= RepeatCount; s > 0  ; s--)
					{	
						ParamsList.Push( (float.Parse(basket.Pop(), CultureInfo.InvariantCulture)));
					}
					
					List<float> asd = new List<float>();
					while(ParamsList.Count > 0)
					{
						asd.Add(ParamsList.Pop());
					}
					basket.Push(FunctionsWithParams[name].FunctionOp.Invoke(asd.ToArray()).ToString(CultureInfo.InvariantCulture));
				}	
				else
				{
						// Any letter token without a registered function ends the calculation
						// here.
						throw new KeyNotFoundException("Function's not Found");
				}
			}
		}
		
		builder.Length = 0;
		builder.Capacity = 0;
		container.Clear();
		container.Capacity = 0;
		container = null;
		
		// An empty basket yields 0. Otherwise the top value is the result.
		if(basket.Count > 0)
		{
			FinalResult = float.Parse(basket.Pop(), CultureInfo.InvariantCulture);
		}
		
		// Clearing prevents leftover values from being read by the next call.
		basket.Clear();
		
		return FinalResult;
	}
};
