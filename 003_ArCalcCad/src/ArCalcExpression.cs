/*
 * Parses formulas with a recursive-descent parser over ArCalcScanner symbols, either evaluating
 * them to a number or a truth value, or rewriting them between a readable form with value,
 * attribute and craft names and a database form with &id, $id and &id.craftId references. The Eval
 * overloads and the ToText/ToDB pair each create a fresh scanner, read the first symbol into Sym,
 * and call the top of one of two parallel chains: Expression, SimpleExpression, Term, Factor and
 * SimpleFactor for evaluation, and the Conv variants for rewriting. Every method in a chain reads
 * the current symbol from Sym and leaves Sym on the first symbol it did not consume, so the shared
 * Scan and Sym let an instance serve one call at a time. Errors are recorded through Scan.Mark and
 * reported as C_ERR codes, while a failing method returns null so that its callers unwind. The
 * static helpers wrap these methods for one-off conversion and for testing a condition against a
 * CAD object's attributes and values.
 */
using System;
using System.Collections.Generic;
using ArCalcCad;

namespace ArCalcCad
{
	#region Class: ArCalcExpression
	/// <summary>
	/// This class represents an instance of an arithmetic expression.
	/// 
	/// ArCalcExpression is able to convert the syntax of an arithmetic
	/// made on the syntax of DeviceBuilder into an arithmetic that can be processed by
	/// function EvalExpr. Thereby references to value and attribute ids get
	/// substituted by real values and attributes.
	/// 
	/// Syntax: Fomula = "res = "<<expression>>.
	///         Expression = ["-"] Term {("+" | "-" | OR) Term}.
	///         Term = Factor {("*" | "/" | DIV | "%" | AND) Factor}.
	///         Factor = AtomFactor | AtomFactor ("=" | "<" | ">" | "<=" | ">=" | "<>" | "?" | "?*" | "*?" | "?!") AtomFactor 
	///                              ["^" Factor]
	///                | ("SIN" |                            
	///                   "COS" |                            
	///                   "TAN" |                            
	///                   "ASIN" |                           
	///                   "ACOS" |                           
	///                   "ATAN" |                           
	///                   "ABS" |                            
	///                   "CEIL" |                           
	///                   "EXP" |                            
	///                   "FLOOR" |                          
	///                   "LOG" |                            
	///                   "LOG10" |                          
	///                   "ROUND" |                          
	///                   "SIGN" |                           
	///                   "SQRT" |                           
	///                   NOT) Factor.
	///         AtomFactor = Number
	///                   | valueId
	///                   | attributeId
	///                   | const
	///                   | String
	///                   | "(" Expression ")".
	/// 
	/// The parenthesis can be used to define the priority of expression elements.
	/// </summary>
	public class ArCalcExpression
	{
		#region Member Constants

		/// <summary>
		/// Zero means no error and every other code lies from 1000 up, so a caller of Eval only has
		/// to compare the result with C_ERR_None.
		/// </summary>
		public const int C_ERR_None = 0;
		public const int C_ERR_MissingName = C_ERR_None + 1000;
		public const int C_ERR_ConstTooBig = C_ERR_None + 1001;
		public const int C_ERR_StringWithoutEnd = C_ERR_None + 1002;
		public const int C_ERR_UnknownConst = C_ERR_None + 1003;
		public const int C_ERR_ValueNameExpected = C_ERR_None + 1004;
		public const int C_ERR_ValueNameNotDefined = C_ERR_None + 1005;
		public const int C_ERR_AttrNameExpected = C_ERR_None + 1006;
		public const int C_ERR_AttrNameNotDefined = C_ERR_None + 1007;
		public const int C_ERR_MissingClosingParentheses = C_ERR_None + 1008;
		public const int C_ERR_IncorrectFactor = C_ERR_None + 1009;
		public const int C_ERR_OperandNoNumber = C_ERR_None + 1010;
		public const int C_ERR_OperandNoBool = C_ERR_None + 1011;
		public const int C_ERR_OperandsDoNotMatch = C_ERR_None + 1012;
		public const int C_ERR_Incomplete = C_ERR_None + 1013;
		public const int C_ERR_NameWithoutEnd = C_ERR_None + 1014;
		public const int C_ERR_Exception = C_ERR_None + 1015;

		/// <summary>
		/// The scanner's errors, with the codes of the matching C_ERR values.
		/// </summary>
		public enum Error
		{
			/// <summary>
			/// Shares its number with C_ERR_ConstTooBig, so a scanner error held in Scan.Error
			/// compares equal to the matching C_ERR constant.
			/// </summary>
			eIntOverflow = C_ERR_ConstTooBig,
			eUnbalStr = C_ERR_StringWithoutEnd,
			eUnbalName = C_ERR_NameWithoutEnd,
		}
		#endregion

		#region Properties

		/// <summary>
		/// Maps attribute ids to attribute text; during evaluation a $n reference reads entry n,
		/// and a missing key or a null dictionary gives an empty string.
		/// </summary>
		public Dictionary<int, string> Attributes { get; set; }
		/// <summary>
		/// Maps value keys to numbers: &amp;n reads the key "n" and &amp;n.m reads the key "n.m"; a
		/// missing key or a null dictionary gives 0.0.
		/// </summary>
		public Dictionary<string, double> Values { get; set; }
		/// <summary>
		/// When set, name lookup during conversion searches only this kind's value kinds and
		/// attributes; when null, the global value kind and attribute brokers are searched.
		/// </summary>
		public CadObjectKindMod ObjectKind { get; set; }

		/// <summary>
		/// Recreated by every Eval, ToText and ToDB call; its Error property is the code that Eval
		/// returns.
		/// </summary>
		internal ArCalcScanner Scan { get; set; }
		/// <summary>
		/// One-symbol lookahead shared by all parse methods: on entry it holds the symbol to parse,
		/// and on return the first symbol not consumed.
		/// </summary>
		internal ArCalcScanner.Symbol Sym { get; set; }
		#endregion

		#region Sequences
		/// <summary>
		/// Letters and digits as defined by Char.IsLetterOrDigit, which includes non-ASCII letters,
		/// plus the underscore.
		/// </summary>
		public static bool IsWordCharacter(char ch)
		{
			return Char.IsLetterOrDigit(ch) || ch == '_';
		} 

		/// <summary>
		/// Returns true at the first character that is not a word character, and false for an empty
		/// string; the conversion uses it to decide whether a name needs single quotes, for example
		/// a name containing a space.
		/// </summary>
		public static bool ContainsSpecialChar(string s)
		{
			for (int i = 0; i < s.Length; i++)
			{ 
				if (!IsWordCharacter(s[i]))
					return true;
			}
			return false;
		}
		#endregion

		#region Constructor
		/// <summary>
		/// All properties start unset; the Eval overloads fill Values, and Attributes in the
		/// boolean overload, and ObjectKind has to be set before ToDB if lookups are to be
		/// restricted.
		/// </summary>
		public ArCalcExpression()
		{ }
		#endregion

		#region Public Methods
		/// <summary>
		/// Converts a text to a database formula. Thereby references to value and attribute names get
		/// substituted by references to ids. The syntax of formulae corresponds to DeviceBuilder' syntax.
		/// </summary>
		public static string TextToDBFormula(string text, CadObjectKindMod objectKind) 
        {
			// A null text yields an empty string and an empty text is returned as it is; otherwise
			// ToDB's result is returned, which is null when the conversion fails, for instance on
			// a name that matches no value kind or attribute.
			if( text == null )
				return String.Empty;
			string expr = text;
			if(text.Length > 0) 
            {
				ArCalcExpression calc = new ArCalcExpression();
                calc.ObjectKind = objectKind;
				expr = calc.ToDB(text);
			}
			return expr;
		}
        /// <summary>
        /// Without an object kind, names are looked up in the global value kind and attribute
        /// brokers.
        /// </summary>
        public static string TextToDBFormula(string text)
        {
            return TextToDBFormula(text, null);
        }

		/// <summary>
		/// Converts a database formula to a text. Thereby references to ids get substituted by references for
		/// value and attribute names. The syntax of formulae corresponds to DeviceBuilder' syntax.
		/// </summary>
		public static string DBFormulaToText(string formula) 
		{
			// No object kind is set here; the & and $ references are resolved by id through the
			// global brokers.
			if( formula == null )
				return String.Empty;
			string text = formula;
			if(formula.Length > 0) 
            {
				ArCalcExpression calc = new ArCalcExpression();
				text = calc.ToText(formula);
			}
			return text;
		}

		/// <summary>
		/// Checks wether an expression is true or false on a cad object
		/// </summary>
		public static bool CheckCondition(CadObjectMod cadObject, string conditions) 
		{
			// An empty or null condition always holds. An object with no attributes and no values
			// fails every non-empty condition, even one such as "1 = 1" that references neither.
			if (string.IsNullOrEmpty( conditions ))
				return true;
			if( cadObject.Attributes.Count == 0 && cadObject.Values.Count == 0 )
				return false;

			ArCalcExpression funcCalc = new ArCalcExpression();
			Dictionary<string, double> values = new Dictionary<string, double>();
			Dictionary<int, string> attributes = new Dictionary<int, string>();
			// Attribute ids must be distinct, because Dictionary.Add throws on a duplicate key;
			// value kinds go through the indexer, so a repeated id keeps the last value.
			foreach( CadObjectAttributeMod att in cadObject.Attributes.Values )
				attributes.Add( att.AttributeId, att.Value );
			foreach( CadObjectValueMod val in cadObject.Values.Values )
				values[ val.ValueKindId.ToString() ] = val.Value;

			bool result;
			// True only when evaluation reports C_ERR_None and yields true; any error, including a
			// result that is not a truth value, makes the condition false.
			return funcCalc.Eval( conditions, attributes, values, out result ) == 0 && result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Evaluates an expression to a double value. This can use values for value names occurring in the expression.
		/// </summary>
		/// <param name="formula">formula to be evaluated.</param>
		/// <param name="values">dictionary of values for value names.</param>
		/// <param name="res">result of the evaluation.</param>
		/// <returns>ArCalcExpression.C_ERR_None if everything is o.k., otherwise an error value.</returns>
		public int Eval(string formula, Dictionary<string, double> values, out double res) 
        {
			// An empty formula returns C_ERR_None with res 0; Values is replaced by the given
			// dictionary for this call.
			res = 0;
			if(formula.Length == 0)
				return C_ERR_None;
			Scan = new ArCalcScanner();
			Scan.Text = formula;
			Values = values;
			
			try 
			{
				// Primes the lookahead; a text that yields no symbol before end of input is marked
				// incomplete.
				Sym = Scan.GetSymbol();
				if(Sym != ArCalcScanner.Symbol.eEOF) 
				{
					IOperand operand = WholeExpression();
					if(Scan.Error == C_ERR_None && operand != null) 
					{
						// The result is read only when no error was marked; if the value is not a
						// double, as after a comparison such as "2 > 1", the cast throws and the
						// catch below records C_ERR_Exception.
						res = (double)((Operand)operand).Value;
					}
				}
				else
					Scan.Mark(C_ERR_Incomplete);
			}
			catch
			{ 
				// An exception thrown while parsing, evaluating or casting becomes C_ERR_Exception
				// instead of leaving the method.
				Scan.Mark(C_ERR_Exception);
			}
			return Scan.Error;
		}

		/// <summary>
		/// Calculates the result of a logical expression or comparison.
		/// </summary>
		/// <param name="cond">formula to be evaluated.</param>
		/// <param name="attributes">dictionary of attributes for attribute names (Can be null if no attribute names will be used in expression).</param>
		/// <param name="values">dictionary of values for value names (Can be null if no value names will be used in expression).</param>
		/// <param name="res">result of the evaluation.</param>
		/// <returns>ArCalcExpression.C_ERR_None if everything is o.k., otherwise an error value.</returns>
		public int Eval(string cond, Dictionary<int, string> attributes, Dictionary<string, double> values, out bool res)
        {
			// An empty condition counts as true, matching CheckCondition; unlike the numeric
			// overload, both Values and Attributes are replaced here.
			res = false;
			if(cond.Length == 0)
            {
				res = true;
				return C_ERR_None;
			}

			Scan = new ArCalcScanner();
			Scan.Text = cond;
			Values = values;
			Attributes = attributes;
			
			try 
			{
				Sym = Scan.GetSymbol();
				if(Sym != ArCalcScanner.Symbol.eEOF) 
				{
					IOperand operand = WholeExpression();

					if(Scan.Error == C_ERR_None && operand != null) 
					{
						// A numeric result such as that of "1 + 1" fails this cast, and the catch
						// reports it as C_ERR_Exception.
						res = (bool)((Operand)operand).Value;
					}
				}
				else
					Scan.Mark(C_ERR_Incomplete);
			}
			catch
			{ 
				Scan.Mark(C_ERR_Exception);
			}
			return Scan.Error;
		}


		/// <summary>
		/// Converts a database arithmetic to a text arithmetic in syntax of DeviceBuilder.
		/// </summary>
		public string ToText(string formula) 
		{
			// Shares the Conv methods with ToDB, and the direction comes from the tokens: names
			// become & and $ references, while & and $ references become names, so a mixed text is
			// rewritten both ways. No exception is caught here, and a failed conversion returns
			// null instead of an error code.
			string expr = String.Empty;

			if(formula.Length == 0)
				return expr;
			
			Scan = new ArCalcScanner();
			Scan.Text = formula;
			Sym = Scan.GetSymbol();

			if(Sym != ArCalcScanner.Symbol.eEOF) 
			{
				expr = ConvExpression();
			}
			return expr;
		}

		/// <summary>
		/// Converts an arithmetic formula in syntax of DeviceBuilder to a database arithmetic.
		/// </summary>
		public string ToDB(string formula) 
        {
			// Returns the empty string for empty input and null when ConvExpression fails;
			// Scan.Error then holds any error that was marked.
			string expr = String.Empty;

			if(formula.Length == 0)
				return expr;
			
			Scan = new ArCalcScanner();
			Scan.Text = formula;
			Sym = Scan.GetSymbol();

			if(Sym != ArCalcScanner.Symbol.eEOF) 
            {
				expr = ConvExpression();
			}
			return expr;
		}
		#endregion

		#region Functions for Evaluation
		/// <summary>
		/// Parses one operand, returns it as an IOperand and advances Sym past it; on failure it
		/// returns null, with an error marked here or earlier.
		/// </summary>
		IOperand SimpleFactor() 
		{
			IOperand op = null;

			// Relies on the order of ArCalcScanner.Symbol: no symbol ordered before eIdent can
			// start an operand.
			if(Sym < ArCalcScanner.Symbol.eIdent) 
			{
				Scan.Mark(C_ERR_MissingName);
				return null;
			}

			if(Sym == ArCalcScanner.Symbol.eIdent) 
            {
				string ident = Scan.Ident;
				// During evaluation only PI and E are accepted as bare identifiers; names must
				// already be converted to & or $ references, or C_ERR_UnknownConst is marked.
				if(ident == "PI") 
				{						
					op = new DoubleOperand(3.1415926535897932384);
				}
				else if(ident == "E") 
				{
					op = new DoubleOperand(2.7182818284590452354);
				}
				else
				{
					Scan.Mark(C_ERR_UnknownConst);
					return null;
				}
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eAmpersand) 
            {
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eInteger) 
				{
					// For "&7" the key is "7"; an unknown key or a null Values yields 0.0, not an
					// error.
					if((Values != null) && (Values.ContainsKey(Scan.Integer.ToString())))
						op = new DoubleOperand(Values[Scan.Integer.ToString()]);
					else
						op = new DoubleOperand(0.0);
					Sym = Scan.GetSymbol();
				}
                else if (Sym == ArCalcScanner.Symbol.eDouble)
                {
                    // The scanner reads a value reference with a craft suffix, such as "&7.3" as
                    // written by the conversion, as a double token, and its text "7.3" is the
                    // lookup key.
                    if ((Values != null) && (Values.ContainsKey(Scan.String)))
                        op = new DoubleOperand(Values[Scan.String]);
                    else
                        op = new DoubleOperand(0.0);
                    Sym = Scan.GetSymbol();
                }
                else
				{
					Scan.Mark(C_ERR_ValueNameExpected);
					return null;
				}
			}
			else if(Sym == ArCalcScanner.Symbol.eDollar)
            {
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eInteger) 
				{
					// Attributes are looked up by integer id; a missing attribute becomes an empty
					// string, so it compares like blank text.
					if(Attributes != null && Attributes.ContainsKey(Scan.Integer))
						op = new StringOperand(Attributes[Scan.Integer]);
					else
						op = new StringOperand(String.Empty);
					Sym = Scan.GetSymbol();
				}
				else
				{
					Scan.Mark(C_ERR_AttrNameExpected);
					return null;
				}
			}
			else if(Sym == ArCalcScanner.Symbol.eInteger) 
			{
				op = new DoubleOperand(Scan.Integer);
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eDouble) 
			{
				op = new DoubleOperand(Scan.Double);
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eString) 
			{
				op = new StringOperand(Scan.String);
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eLParen) 
			{
				Sym = Scan.GetSymbol();

				// Parentheses restart at Expression, so a comparison is allowed inside them.
				op = Expression();

				if(Sym == ArCalcScanner.Symbol.eRParen) 
				{
					Sym = Scan.GetSymbol();
				}
				else 
				{
					Scan.Mark(C_ERR_MissingClosingParentheses);
					return null;
				}
			}
			else if(Sym == ArCalcScanner.Symbol.eNot) 
			{
				// NOT takes only the next simple factor, so "NOT x = y" negates x before
				// comparing; an operand without logical operations fails the cast and
				// C_ERR_OperandNoBool is marked.
				Sym = Scan.GetSymbol();

				op = SimpleFactor();
				if(op == null)
					return op;

				try 
				{
					op = ((ILogicalOperations)op).NOT();
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoBool);
					return null;
				}
			}
			else if((Sym >= ArCalcScanner.Symbol.eSin) && (Sym <= ArCalcScanner.Symbol.eSqrt)) 
			{
				// The function symbol is saved before the lookahead moves on. The argument is a
				// whole Expression, not a factor, so "SQRT 4 + 5" computes sqrt(9) = 3.
				ArCalcScanner.Symbol sym = Sym;
				Sym = Scan.GetSymbol();
				
				op = Expression();
					
				try
				{
					// Each symbol from eSin to eSqrt has a case; a non-numeric argument fails the
					// IMathOperations cast and C_ERR_OperandNoNumber is marked.
					switch(sym) 
					{
						case ArCalcScanner.Symbol.eSin:
							op = ((IMathOperations)op).Sinus();
							break;
						case ArCalcScanner.Symbol.eCos:
							op = ((IMathOperations)op).Cosinus();
							break;
						case ArCalcScanner.Symbol.eTan:
							op = ((IMathOperations)op).Tangens();
							break;
						case ArCalcScanner.Symbol.eASin:
							op = ((IMathOperations)op).ASinus();
							break;
						case ArCalcScanner.Symbol.eACos:
							op = ((IMathOperations)op).ACosinus();
							break;
						case ArCalcScanner.Symbol.eATan:
							op = ((IMathOperations)op).ATangens();
							break;
						case ArCalcScanner.Symbol.eAbs:
							op = ((IMathOperations)op).Abs();
							break;
						case ArCalcScanner.Symbol.eCeil:
							op = ((IMathOperations)op).Ceiling();
							break;
						case ArCalcScanner.Symbol.eExp:
							op = ((IMathOperations)op).Exp();
							break;
						case ArCalcScanner.Symbol.eFloor:
							op = ((IMathOperations)op).Floor();
							break;
						case ArCalcScanner.Symbol.eLog:
							op = ((IMathOperations)op).Log();
							break;
						case ArCalcScanner.Symbol.eLog10:
							op = ((IMathOperations)op).Log10();
							break;
						case ArCalcScanner.Symbol.eRound:
							op = ((IMathOperations)op).Round();
							break;
						case ArCalcScanner.Symbol.eSign:
							op = ((IMathOperations)op).Sign();
							break;
						case ArCalcScanner.Symbol.eSqrt:
							op = ((IMathOperations)op).Sqrt();
							break;
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoNumber);
					return null;
				}
			}
			else 
			{
				// Any other symbol, such as a stray operator or a closing parenthesis, cannot
				// start an operand.
				Scan.Mark(C_ERR_IncorrectFactor);
				return null;
			}
			return op;
		}
		
		/// <summary>
		/// Reads a simple factor, optionally followed by one comparison or one power whose right
		/// side is also a simple factor. Comparison therefore binds tighter than * and +: in
		/// "&amp;1 = 1 * 2" the comparison &amp;1 = 1 is made first and Term then tries to multiply
		/// its result by 2.
		/// </summary>
		IOperand Factor()
        {
			IOperand op = SimpleFactor();
			if(op == null)
				return null;

			// eEql through eWithout are the ten relational symbols in ArCalcScanner.Symbol order,
			// from = to ?!.
			if(Sym >= ArCalcScanner.Symbol.eEql && Sym <= ArCalcScanner.Symbol.eWithout) 
			{
				ArCalcScanner.Symbol relOp = Sym;
				Sym = Scan.GetSymbol();

				// An operator at the end of the text returns null without marking an error. Eval
				// then marks the formula as incomplete, and res keeps its default.
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				IOperand righthand = SimpleFactor();
				if(righthand == null)
					return null;				

				try 
				{
					// A failed cast, or any exception from the comparison, is caught and marked
					// C_ERR_OperandsDoNotMatch.
					switch(relOp) 
					{
						case ArCalcScanner.Symbol.eEql:
							op = ((IComparisonOperations)op).EqualTo(righthand);
							break;
						case ArCalcScanner.Symbol.eLss:
							op = ((IComparisonOperations)op).LessThan(righthand);
							break;
						case ArCalcScanner.Symbol.eGtr:
							op = ((IComparisonOperations)op).GreaterThan(righthand);
							break;
						case ArCalcScanner.Symbol.eLeq:
							op = ((IComparisonOperations)op).LessThanOrEqualTo(righthand);
							break;
						case ArCalcScanner.Symbol.eGeq:
							op = ((IComparisonOperations)op).GreaterThanOrEqualTo(righthand);
							break;
						case ArCalcScanner.Symbol.eNeq:
							op = ((IComparisonOperations)op).NotEqualTo(righthand);
							break;
						case ArCalcScanner.Symbol.eCont:
							op = ((IComparisonOperations)op).Contains(righthand);
							break;
						case ArCalcScanner.Symbol.eStart:
							op = ((IComparisonOperations)op).StartsWith(righthand);
							break;
						case ArCalcScanner.Symbol.eEnd:
							op = ((IComparisonOperations)op).EndsWith(righthand);
							break;
						case ArCalcScanner.Symbol.eWithout:
							op = ((IComparisonOperations)op).Without(righthand);
							break;
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandsDoNotMatch);
					return null;
				}
			}
			else if(Sym == ArCalcScanner.Symbol.ePow) 
			{
				// The exponent is a simple factor, so in "2^3^2" only 2^3 is read here and the
				// second ^ is left unconsumed.
				Sym = Scan.GetSymbol();

				// As in the relational branch, end of input after ^ returns null without a mark,
				// and WholeExpression then reports the formula as incomplete.
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				IOperand factor = SimpleFactor();
				if(factor == null)
					return null;
				try 
				{
					op = ((IMathOperations)op).Power(factor);
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoNumber);
					return null;
				}
			}
			return op;
		}

		/// <summary>
		/// Folds factors from left to right, so "8 / 2 * 2" gives (8 / 2) * 2 = 8.
		/// </summary>
		IOperand Term()
        {
			IOperand factor = Factor();

			if(factor == null)
				return null;
				
			// eTimes through eAnd are the multiplicative symbols *, /, DIV, % and AND.
			while(Sym >= ArCalcScanner.Symbol.eTimes && Sym <= ArCalcScanner.Symbol.eAnd) 
			{
				ArCalcScanner.Symbol mulOp = Sym;
				Sym = Scan.GetSymbol();

				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				IOperand factor2 = Factor();
				if(factor2 == null)
					return null;				

				try 
				{
					// DIV calls Divide exactly as / does. AND has no case here, so this switch
					// skips it and the second try applies it; an arithmetic failure and a logical
					// failure each get their own error code.
					switch(mulOp) 
					{
						case ArCalcScanner.Symbol.eTimes:
							factor = ((IArithmeticOperations)factor).Multiply(factor2);
							break;
						case ArCalcScanner.Symbol.eDivide:
							factor = ((IArithmeticOperations)factor).Divide(factor2);
							break;
						case ArCalcScanner.Symbol.eDiv:
							factor = ((IArithmeticOperations)factor).Divide(factor2);
							break;
						case ArCalcScanner.Symbol.eMod:
							factor = ((IArithmeticOperations)factor).Modulo(factor2);
							break;
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoNumber);
					return null;
				}

				try 
				{
					if(mulOp == ArCalcScanner.Symbol.eAnd) 
					{
						factor = ((ILogicalOperations)factor).AND(factor2);
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoBool);
					return null;
				}
			}
			return factor;
		}

		/// <summary>
		/// A leading + or - applies to the first term only, so "-2 * 3 + 1" gives -(2 * 3) + 1 =
		/// -5; the loop then folds +, - and OR from left to right.
		/// </summary>
		IOperand SimpleExpression() 
		{
			IOperand sum;

			if(Sym == ArCalcScanner.Symbol.ePlus) 
			{
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				sum = Term();
				if(sum == null)
					return null;
			}
			else if(Sym == ArCalcScanner.Symbol.eMinus)
			{
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				sum = Term();
				if(sum == null)
					return null;
				try 
				{
					sum = ((IArithmeticOperations)sum).Minus();
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoNumber);
					return null;
				}
			}
			else 
			{
				sum = Term();
				if(sum == null)
					return null;
			}

			// ePlus through eOr covers +, - and OR; OR has no arithmetic case and is applied by
			// the logical try below, which marks C_ERR_OperandNoBool for non-logical operands.
			while(Sym >= ArCalcScanner.Symbol.ePlus && Sym <= ArCalcScanner.Symbol.eOr) 
			{
				ArCalcScanner.Symbol addOp = Sym;
				Sym = Scan.GetSymbol();

				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				IOperand subExp = Term();
				if(subExp == null)
					return null;

				try 
				{
					switch(addOp) 
					{
						case ArCalcScanner.Symbol.ePlus:
							sum = ((IArithmeticOperations)sum).Plus(subExp);
							break;
						case ArCalcScanner.Symbol.eMinus:
							sum = ((IArithmeticOperations)sum).Minus(subExp);
							break;
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoNumber);
					return null;
				}

				try
				{
					if(addOp == ArCalcScanner.Symbol.eOr)
						sum = ((ILogicalOperations)sum).OR(subExp);
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoBool);
					return null;
				}
			}
			return sum;
		}

		/// <summary>
		/// Reads an expression that must take the whole text: a missing operand marks the
		/// formula incomplete, symbols left after it mark an incorrect factor.
		/// </summary>
		IOperand WholeExpression()
		{
			// For "1 +" the missing term returns null without a mark, so C_ERR_Incomplete is
			// marked here; for "1 2" the parse stops at the 2 and C_ERR_IncorrectFactor is marked.
			IOperand operand = Expression();
			if(Scan.Error == C_ERR_None && operand == null)
				Scan.Mark(C_ERR_Incomplete);
			else if(Scan.Error == C_ERR_None && Sym != ArCalcScanner.Symbol.eEOF)
				Scan.Mark(C_ERR_IncorrectFactor);
			return operand;
		}

		/// <summary>
		/// Allows at most one comparison between two simple expressions, as in "&amp;1 + 1 &gt;=
		/// &amp;2 * 2"; the result is whatever operand the comparison operation returns.
		/// </summary>
		IOperand Expression() 
		{
			IOperand expr = SimpleExpression();
			if(expr == null)
				return null;

			if(Sym >= ArCalcScanner.Symbol.eEql && Sym <= ArCalcScanner.Symbol.eWithout) 
			{
				ArCalcScanner.Symbol relOp = Sym;
				Sym = Scan.GetSymbol();

				// End of input after the operator returns null without a mark, and WholeExpression
				// reports it.
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				IOperand expr2 = SimpleExpression();
				if(expr2 == null)
					return null;				

				try 
				{
					switch(relOp) 
					{
						case ArCalcScanner.Symbol.eEql:
							expr = ((IComparisonOperations)expr).EqualTo(expr2);
							break;
						case ArCalcScanner.Symbol.eLss:
							expr = ((IComparisonOperations)expr).LessThan(expr2);
							break;
						case ArCalcScanner.Symbol.eGtr:
							expr = ((IComparisonOperations)expr).GreaterThan(expr2);
							break;
						case ArCalcScanner.Symbol.eLeq:
							expr = ((IComparisonOperations)expr).LessThanOrEqualTo(expr2);
							break;
						case ArCalcScanner.Symbol.eGeq:
							expr = ((IComparisonOperations)expr).GreaterThanOrEqualTo(expr2);
							break;
						case ArCalcScanner.Symbol.eNeq:
							expr = ((IComparisonOperations)expr).NotEqualTo(expr2);
							break;
						case ArCalcScanner.Symbol.eCont:
							expr = ((IComparisonOperations)expr).Contains(expr2);
							break;
						case ArCalcScanner.Symbol.eStart:
							expr = ((IComparisonOperations)expr).StartsWith(expr2);
							break;
						case ArCalcScanner.Symbol.eEnd:
							expr = ((IComparisonOperations)expr).EndsWith(expr2);
							break;
						case ArCalcScanner.Symbol.eWithout:
							expr = ((IComparisonOperations)expr).Without(expr2);
							break;
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandsDoNotMatch);
					return null;
				}
			}
			return expr;
		}
		#endregion

		#region Functions to Convert to Text or DB Syntax
		/// <summary>
		/// Converts one operand into its text in the other form and advances Sym; it returns null,
		/// with or without a marked error, when it cannot. Output tokens carry their own spacing,
		/// such as " &amp;5" or " pi ", and the callers join them with spaced operators.
		/// </summary>
		string ConvSimpleFactor() 
		{
			string fac = null;

			// Same order check as in SimpleFactor: no symbol ordered before eIdent can start an
			// operand.
			if(Sym < ArCalcScanner.Symbol.eIdent) 
			{
				Scan.Mark(C_ERR_MissingName);
				return null;
			}

			if(Sym == ArCalcScanner.Symbol.eIdent) 
			{
				string ident = Scan.Ident;
				if(ident == "PI") 
				{						
					// The constants are written back in lower case.
					fac = " pi ";
					Sym = Scan.GetSymbol();
				}
				else if(ident == "E") 
				{
					fac = " e ";
					Sym = Scan.GetSymbol();
				}
				else 
				{
                    // Identifier branch: the name may be followed by a dot and a craft identifier,
                    // whose craft id becomes the suffix of the reference.
                    string craftName = String.Empty;
					string name = Scan.Ident.Trim();
					Sym = Scan.GetSymbol();
                    
					if (Sym == ArCalcScanner.Symbol.eDot)
					{
						Sym = Scan.GetSymbol();
						if (Sym == ArCalcScanner.Symbol.eIdent)
						{
							string cN = Scan.Ident;
							Sym = Scan.GetSymbol();
                            
							// A craft matches when its upper-cased name equals the trimmed
							// identifier, so a craft identifier containing lower-case letters
							// never matches; there is no break, so when several crafts match, the
							// last one in the broker's order wins.
							foreach (CadCraftMod craft in CadCraftBroker.Crafts.Values)
							{
								if (craft.Name.ToUpper() == cN.Trim())
								{									
									int id = craft.Id;
									craftName = id.ToString();									
								}
							}
						}
					}

                    // Value kinds are searched before attributes, comparing ToString() without
                    // regard to case, so a name shared by a value kind and an attribute becomes a
                    // value reference.
                    bool found = false;

                    if (ObjectKind != null)
                    {
                        foreach (CadValueKindMod valuekind in ObjectKind.ValueKinds.Values)
                        {
                            if (String.Compare(valuekind.ToString(),name,true) == 0)
                            {
                                found = true;
                                // With ObjectKind set only its own value kinds count; a value kind
                                // with id 5 yields " &5", and a craft with id 3 then makes it "
                                // &5.3".
                                fac = String.Format(" &{0}", valuekind.Id);
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (CadValueKindMod valuekind in CadValueKindBroker.ValueKinds.Values)
                        {
                            if(String.Compare(valuekind.ToString(),name,true) == 0)
						    {
							    found = true;
							    fac = String.Format(" &{0}", valuekind.Id);
							    break;
						    }
                        }

                    }
                    if (!found)
                    {
                        // Attributes yield " $id", such as " $12", again taken from ObjectKind
                        // when it is set and from the global broker otherwise.
                        if (ObjectKind != null)
                        {
                            foreach (CadAttributeIdMod att in ObjectKind.Attributes.Values)
                            {
                                if (String.Compare(att.ToString(), name, true) == 0)
                                {
                                    fac = String.Format(" ${0}", att.Id);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (CadAttributeIdMod att in CadAttributeIdBroker.AttributeIds.Values)
                            {
                                if (String.Compare(att.ToString(), name, true) == 0)
                                {
                                    fac = String.Format(" ${0}", att.Id);
                                    break;
                                }
                            }
                        }
                    }
                    // If the name was not found, fac stays null and the conversion fails.
                    if (fac != null && craftName.Length > 0)
                        fac = fac + "." + craftName;

				}
			}
			else if(Sym == ArCalcScanner.Symbol.eAmpersand) 
			{
				// Database value reference: "&5" becomes the name of value kind 5 from the global
				// broker, wrapped in single quotes when it contains non-word characters; an
				// unknown id leaves fac null.
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eInteger) 
				{
					CadValueKindMod valueKindMod;
					if(CadValueKindBroker.ValueKinds.TryGetValue(Scan.Integer, out valueKindMod))
                    {
						fac = valueKindMod.ToString();
						if (ContainsSpecialChar(fac))
							fac = "'" + fac + "'";
					}
				}
                else if (Sym == ArCalcScanner.Symbol.eDouble)
                {
                    // A value reference with a craft arrives as a double token such as "&5.3". Its
                    // text is split at the first dot into value kind id 5 and craft id 3, giving
                    // the value kind's name, a dot and the craft's name. With no dot, or nothing
                    // after the dot, the craft part is empty, does not parse, and fac stays null.
                    string ident = Scan.String;
                    string vk = String.Empty;
                    string cr = String.Empty;
                    int idx = ident.IndexOf('.');
                    if (idx >= 0 && idx < ident.Length - 1)
                    {
                        vk = ident.Substring(0, idx);
                        cr = ident.Substring(idx + 1);
                    }
                    else if(idx >= 0)
                    {
                        vk = ident.Substring(0, idx);
                    }
                    else
                    {
                        vk = ident;
                    }
                    int valuekindId;
                    int craftId;
                    if (int.TryParse(vk, out valuekindId) && int.TryParse(cr, out craftId))
                    {
                        CadValueKindMod valueKindMod;
                        if (CadValueKindBroker.ValueKinds.TryGetValue(valuekindId, out valueKindMod))
                        {
                            fac = valueKindMod.ToString();
                            if (ContainsSpecialChar(fac))
                                fac = "'" + fac + "'";
                        }
                        CadCraftMod craft =  CadCraftBroker.GetCraftById(craftId);
                        if (craft != null)
                        {
                            fac = fac + "." + craft.Name;
                        }
                    }
                }
				// The lookahead moves past the number in both branches.
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eDollar) 
			{
				// Database attribute reference: "$12" becomes the name of attribute 12 from the
				// global broker, quoted when needed; an unknown id leaves fac null.
				Sym = Scan.GetSymbol();
				CadAttributeIdMod aidMod;
				if(Sym == ArCalcScanner.Symbol.eInteger &&
					CadAttributeIdBroker.AttributeIds.TryGetValue(Scan.Integer, out aidMod))
                {
                    fac = aidMod.ToString();
					if(ContainsSpecialChar(fac))
						fac = "'" + fac + "'";
                }
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eInteger) 
			{
				fac = Scan.Integer.ToString();
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eDouble) 
			{
				// Double.ToString() formats the number with the current culture.
				fac = Scan.Double.ToString();
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eString) 
			{
				// String literals are wrapped in double quotes again, with their text unchanged.
				fac = "\"" + Scan.String + "\"";
				Sym = Scan.GetSymbol();
			}
			else if(Sym == ArCalcScanner.Symbol.eLParen) 
			{
				Sym = Scan.GetSymbol();

				// A nested expression is converted recursively and placed back between
				// parentheses.
				fac = '(' + ConvExpression() + ')';

				if(Sym == ArCalcScanner.Symbol.eRParen) 
				{
					Sym = Scan.GetSymbol();
				}
				else 
				{
					Scan.Mark(C_ERR_MissingClosingParentheses);
					return null;
				}
			}
			else if(Sym == ArCalcScanner.Symbol.eNot) 
			{
				Sym = Scan.GetSymbol();
				// The assignment inside the condition converts the operand; end of input or a
				// failed operand makes the result null.
				if(Sym == ArCalcScanner.Symbol.eEOF || (fac = ConvSimpleFactor()) == null)
					return null;
				fac = "NOT " + fac;
			}
			else if((Sym >= ArCalcScanner.Symbol.eSin) && (Sym <= ArCalcScanner.Symbol.eSqrt)) 
			{
				ArCalcScanner.Symbol sym = Sym;
				Sym = Scan.GetSymbol();
				
				// As in evaluation, the function's argument is a whole expression, and the
				// function name is written in lower case before it, e.g. " sqrt 4 + 5".
				fac = ConvExpression();
					
				try
				{
					switch(sym) 
					{
						case ArCalcScanner.Symbol.eSin:
							fac = " sin " + fac;
							break;
						case ArCalcScanner.Symbol.eCos:
							fac = " cos " + fac;
							break;
						case ArCalcScanner.Symbol.eTan:
							fac = " tan " + fac;
							break;
						case ArCalcScanner.Symbol.eASin:
							fac = " asin " + fac;
							break;
						case ArCalcScanner.Symbol.eACos:
							fac = " acos " + fac;
							break;
						case ArCalcScanner.Symbol.eATan:
							fac = " atan " + fac;
							break;
						case ArCalcScanner.Symbol.eAbs:
							fac = " abs " + fac;
							break;
						case ArCalcScanner.Symbol.eCeil:
							fac = " ceil " + fac;
							break;
						case ArCalcScanner.Symbol.eExp:
							fac = " exp " + fac;
							break;
						case ArCalcScanner.Symbol.eFloor:
							fac = " floor " + fac;
							break;
						case ArCalcScanner.Symbol.eLog:
							fac = " log " + fac;
							break;
						case ArCalcScanner.Symbol.eLog10:
							fac = " log10 " + fac;
							break;
						case ArCalcScanner.Symbol.eRound:
							fac = " round " + fac;
							break;
						case ArCalcScanner.Symbol.eSign:
							fac = " sign " + fac;
							break;
						case ArCalcScanner.Symbol.eSqrt:
							fac = " sqrt " + fac;
							break;
					}
				}
				catch
				{
					Scan.Mark(C_ERR_OperandNoNumber);
					return null;
				}
			}
			else 
			{
				Scan.Mark(C_ERR_IncorrectFactor);
				return null;
			}
			return fac;
		}
		
		/// <summary>
		/// Mirrors Factor: one simple factor, optionally followed by one relational operator or ^
		/// and another simple factor, all written out as text.
		/// </summary>
		string ConvFactor()
		{
			string fac = ConvSimpleFactor();
			if(fac == null)
				return null;

			string fac2;

			if(Sym >= ArCalcScanner.Symbol.eEql && Sym <= ArCalcScanner.Symbol.eWithout)
			{
				ArCalcScanner.Symbol op = Sym;
				Sym = Scan.GetSymbol();

				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				fac2 = ConvSimpleFactor();
				if(fac2 == null)
					return null;				

				// Relational operators get a space on each side, while ^ below is written without
				// spaces.
				switch(op)
				{
					case ArCalcScanner.Symbol.eEql:
						fac += " = " + fac2;
						break;
					case ArCalcScanner.Symbol.eLss:
						fac += " < " + fac2;
						break;
					case ArCalcScanner.Symbol.eGtr:
						fac += " > " + fac2;
						break;
					case ArCalcScanner.Symbol.eLeq:
						fac += " <= "+ fac2;
						break;
					case ArCalcScanner.Symbol.eGeq:
						fac += " >= "+ fac2;
						break;
					case ArCalcScanner.Symbol.eNeq:
						fac += " <> "+ fac2;
						break;
					case ArCalcScanner.Symbol.eCont:
						fac += " ? " + fac2;
						break;
					case ArCalcScanner.Symbol.eStart:
						fac += " ?* " + fac2;
						break;
					case ArCalcScanner.Symbol.eEnd:
						fac += " *? " + fac2;
						break;
					case ArCalcScanner.Symbol.eWithout:
						fac += " ?! " + fac2;
						break;
				}
			}
			else if(Sym == ArCalcScanner.Symbol.ePow) 
			{
				Sym = Scan.GetSymbol();
				
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				fac2 = ConvSimpleFactor();
				if(fac2 == null)
					return null;				

				fac += "^" + fac2;
			}
			return fac;
		}

		/// <summary>
		/// Mirrors Term and appends each factor with its operator; DIV is written as "/", so a text
		/// that used DIV comes back with /.
		/// </summary>
		string ConvTerm()
		{
			string fac = ConvFactor();

			if(fac == null)
				return null;
				
			string fac2;

			while(Sym >= ArCalcScanner.Symbol.eTimes && Sym <= ArCalcScanner.Symbol.eAnd) 
			{
				ArCalcScanner.Symbol op = Sym;

				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				fac2 = ConvFactor();
				if(fac2 == null)
					return null;				

				switch(op) 
				{
					case ArCalcScanner.Symbol.eTimes:
						fac += " * " + fac2;
						break;
					case ArCalcScanner.Symbol.eDivide:
						fac += " / " + fac2;
						break;
					case ArCalcScanner.Symbol.eDiv:
						fac += " / " + fac2;
						break;
					case ArCalcScanner.Symbol.eMod:
						fac += " % " + fac2;
						break;
					case ArCalcScanner.Symbol.eAnd:
						fac += " AND " + fac2;
						break;
				}
			}
			return fac;
		}

		/// <summary>
		/// Mirrors SimpleExpression: a leading minus is kept as '-' and a leading plus is dropped,
		/// so "+2" converts to "2".
		/// </summary>
		string ConvSimpleExpression() 
		{
			string sum;

			if(Sym == ArCalcScanner.Symbol.ePlus) 
			{
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				sum = ConvTerm();
				if(sum == null)
					return null;
			}
			else if(Sym == ArCalcScanner.Symbol.eMinus)
			{
				Sym = Scan.GetSymbol();
				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				sum = ConvTerm();
				if(sum == null)
					return null;

				sum = '-' + sum;
			}
			else 
			{
				sum = ConvTerm();
				if(sum == null)
					return null;
			}

			string subExp;
			// Same symbol range as in SimpleExpression; OR is written in upper case with spaces
			// around it.
			while(Sym >= ArCalcScanner.Symbol.ePlus && Sym <= ArCalcScanner.Symbol.eOr) 
			{
				ArCalcScanner.Symbol op = Sym;
				Sym = Scan.GetSymbol();

				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				subExp = ConvTerm();
				if(subExp == null)
					return null;

				switch(op) 
				{
					case ArCalcScanner.Symbol.ePlus:
						sum += " + " + subExp;
						break;
					case ArCalcScanner.Symbol.eMinus:
						sum += " - " + subExp;
						break;
					case ArCalcScanner.Symbol.eOr:
						sum += " OR " + subExp;
						break;
				}
			}
			return sum;
		}

		/// <summary>
		/// Mirrors Expression and joins two simple expressions with at most one relational
		/// operator.
		/// </summary>
		string ConvExpression() 
        {
			string expr = ConvSimpleExpression();
			if(expr == null)
				return null;

			if(Sym >= ArCalcScanner.Symbol.eEql && Sym <= ArCalcScanner.Symbol.eWithout) 
			{
				ArCalcScanner.Symbol op = Sym;
				Sym = Scan.GetSymbol();

				if(Sym == ArCalcScanner.Symbol.eEOF)
					return null;
				
				string expr2 = ConvSimpleExpression();
				if(expr2 == null)
					return null;

				switch(op) 
				{
					case ArCalcScanner.Symbol.eEql:
						expr += " = " + expr2;
						break;
					case ArCalcScanner.Symbol.eLss:
						expr += " < " + expr2;
						break;
					case ArCalcScanner.Symbol.eGtr:
						expr += " > " + expr2;
						break;
					case ArCalcScanner.Symbol.eLeq:
						expr += " <= "+ expr2;
						break;
					case ArCalcScanner.Symbol.eGeq:
						expr += " >= "+ expr2;
						break;
					case ArCalcScanner.Symbol.eNeq:
						expr += " <> "+ expr2;
						break;
					case ArCalcScanner.Symbol.eCont:
						expr += " ? " + expr2;
						break;
					case ArCalcScanner.Symbol.eStart:
						expr += " ?* " + expr2;
						break;
					case ArCalcScanner.Symbol.eEnd:
						expr += " *? " + expr2;
						break;
					case ArCalcScanner.Symbol.eWithout:
						expr += " ?! " + expr2;
						break;
				}
			}
			return expr;
		}
		#endregion
	}
	#endregion

	#region Class: ExpressionException
	/// <summary>
	/// Handles expression exceptions
	/// </summary>
	public class ExpressionException : System.ApplicationException
	{
		/// <summary>
		/// Only the parameterless base constructor is offered, so no message or inner exception can
		/// be passed in.
		/// </summary>
		public ExpressionException()
			: base()
		{ }
	}
	#endregion
}
