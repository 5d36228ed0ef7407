using System;

namespace ArCalcCad
{
  /// <summary>
  /// An intermediate result of <see cref="ArCalcExpression"/>. Each kind of operand offers only the
  /// operations that fit it; the expression casts to the operation interface and a failing cast
  /// (or an operand of another kind) becomes the error of that step.
  /// </summary>
  public interface IOperand
  {
  }

  public interface IComparisonOperations
  {
    IOperand EqualTo( IOperand rhs );
    IOperand LessThan( IOperand rhs );
    IOperand GreaterThan( IOperand rhs );
    IOperand LessThanOrEqualTo( IOperand rhs );
    IOperand GreaterThanOrEqualTo( IOperand rhs );
    IOperand NotEqualTo( IOperand rhs );
    IOperand Contains( IOperand rhs );
    IOperand StartsWith( IOperand rhs );
    IOperand EndsWith( IOperand rhs );
    IOperand Without( IOperand rhs );
  }

  public interface IArithmeticOperations
  {
    IOperand Multiply( IOperand rhs );
    IOperand Divide( IOperand rhs );
    IOperand Modulo( IOperand rhs );
    IOperand Plus( IOperand rhs );
    IOperand Minus( IOperand rhs );
    IOperand Minus();
  }

  /// <summary>
  /// Holds the value: a double, a string or a bool.
  /// </summary>
  public abstract class Operand : IOperand
  {
    public object Value { get; }

    protected Operand( object value )
    {
      Value = value;
    }
  }

  /// <summary>
  /// A number. The right side of every operation must be a number as well, otherwise the cast
  /// throws.
  /// </summary>
  public class DoubleOperand : Operand, IArithmeticOperations, IComparisonOperations, IMathOperations
  {
    public DoubleOperand( double value ) : base( value ) { }

    private double D => (double)Value;

    private static double Rhs( IOperand rhs ) => ((DoubleOperand)rhs).D;

    public IOperand Multiply( IOperand rhs ) => new DoubleOperand( D * Rhs( rhs ) );
    public IOperand Divide( IOperand rhs ) => new DoubleOperand( D / Rhs( rhs ) );
    public IOperand Modulo( IOperand rhs ) => new DoubleOperand( D % Rhs( rhs ) );
    public IOperand Plus( IOperand rhs ) => new DoubleOperand( D + Rhs( rhs ) );
    public IOperand Minus( IOperand rhs ) => new DoubleOperand( D - Rhs( rhs ) );
    public IOperand Minus() => new DoubleOperand( -D );

    public IOperand EqualTo( IOperand rhs ) => new BoolOperand( D == Rhs( rhs ) );
    public IOperand LessThan( IOperand rhs ) => new BoolOperand( D < Rhs( rhs ) );
    public IOperand GreaterThan( IOperand rhs ) => new BoolOperand( D > Rhs( rhs ) );
    public IOperand LessThanOrEqualTo( IOperand rhs ) => new BoolOperand( D <= Rhs( rhs ) );
    public IOperand GreaterThanOrEqualTo( IOperand rhs ) => new BoolOperand( D >= Rhs( rhs ) );
    public IOperand NotEqualTo( IOperand rhs ) => new BoolOperand( D != Rhs( rhs ) );
    // The text comparisons have no meaning for numbers.
    public IOperand Contains( IOperand rhs ) => throw new InvalidOperationException();
    public IOperand StartsWith( IOperand rhs ) => throw new InvalidOperationException();
    public IOperand EndsWith( IOperand rhs ) => throw new InvalidOperationException();
    public IOperand Without( IOperand rhs ) => throw new InvalidOperationException();

    public IOperand Sinus() => new DoubleOperand( Math.Sin( D ) );
    public IOperand Cosinus() => new DoubleOperand( Math.Cos( D ) );
    public IOperand Tangens() => new DoubleOperand( Math.Tan( D ) );
    public IOperand ASinus() => new DoubleOperand( Math.Asin( D ) );
    public IOperand ACosinus() => new DoubleOperand( Math.Acos( D ) );
    public IOperand ATangens() => new DoubleOperand( Math.Atan( D ) );
    public IOperand Abs() => new DoubleOperand( Math.Abs( D ) );
    public IOperand Ceiling() => new DoubleOperand( Math.Ceiling( D ) );
    public IOperand Exp() => new DoubleOperand( Math.Exp( D ) );
    public IOperand Floor() => new DoubleOperand( Math.Floor( D ) );
    public IOperand Log() => new DoubleOperand( Math.Log( D ) );
    public IOperand Log10() => new DoubleOperand( Math.Log10( D ) );
    public IOperand Round() => new DoubleOperand( Math.Round( D, MidpointRounding.AwayFromZero ) );
    public IOperand Sign() => new DoubleOperand( Math.Sign( D ) );
    public IOperand Sqrt() => new DoubleOperand( Math.Sqrt( D ) );
    public IOperand Power( IOperand rhs ) => new DoubleOperand( Math.Pow( D, Rhs( rhs ) ) );
  }

  /// <summary>
  /// A text, e.g. an attribute value. Compares ordinally with another text; "?" tests whether the
  /// right side is contained, "?!" whether it is not.
  /// </summary>
  public class StringOperand : Operand, IComparisonOperations, IStringOperations
  {
    public StringOperand( string value ) : base( value ?? string.Empty ) { }

    private string S => (string)Value;

    private static string Rhs( IOperand rhs ) => ((StringOperand)rhs).S;

    private int Compare( IOperand rhs ) => string.CompareOrdinal( S, Rhs( rhs ) );

    public IOperand EqualTo( IOperand rhs ) => new BoolOperand( Compare( rhs ) == 0 );
    public IOperand LessThan( IOperand rhs ) => new BoolOperand( Compare( rhs ) < 0 );
    public IOperand GreaterThan( IOperand rhs ) => new BoolOperand( Compare( rhs ) > 0 );
    public IOperand LessThanOrEqualTo( IOperand rhs ) => new BoolOperand( Compare( rhs ) <= 0 );
    public IOperand GreaterThanOrEqualTo( IOperand rhs ) => new BoolOperand( Compare( rhs ) >= 0 );
    public IOperand NotEqualTo( IOperand rhs ) => new BoolOperand( Compare( rhs ) != 0 );
    public IOperand Contains( IOperand rhs ) => new BoolOperand( S.IndexOf( Rhs( rhs ), StringComparison.Ordinal ) >= 0 );
    public IOperand StartsWith( IOperand rhs ) => new BoolOperand( S.StartsWith( Rhs( rhs ), StringComparison.Ordinal ) );
    public IOperand EndsWith( IOperand rhs ) => new BoolOperand( S.EndsWith( Rhs( rhs ), StringComparison.Ordinal ) );
    public IOperand Without( IOperand rhs ) => new BoolOperand( S.IndexOf( Rhs( rhs ), StringComparison.Ordinal ) < 0 );

    public IOperand Plus( IOperand rhs ) => new StringOperand( S + Rhs( rhs ) );
  }

  /// <summary>
  /// The result of a comparison; only the logical operations apply to it.
  /// </summary>
  public class BoolOperand : Operand, ILogicalOperations
  {
    public BoolOperand( bool value ) : base( value ) { }

    private bool B => (bool)Value;

    public IOperand OR( IOperand rhs ) => new BoolOperand( B | ((BoolOperand)rhs).B );
    public IOperand AND( IOperand rhs ) => new BoolOperand( B & ((BoolOperand)rhs).B );
    public IOperand NOT() => new BoolOperand( !B );
  }
}
