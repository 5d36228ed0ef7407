/*
 * Declares delegate types for building a report DataSet and for emitting a message string, plus
 * interfaces for logical, mathematical and string operations on IOperand values. Each operation
 * returns an IOperand, and the binary ones take the right-hand operand as rhs, so results can be
 * chained.
 */
using System.Collections.Generic;
using System.Data;


namespace ArCalcCad
{
  /// <summary>
  /// Reports success as a bool and hands back the built DataSet through the out parameter.
  /// </summary>
  public delegate bool DataSetFunc( string reportName, string reportData, string reportProp, List<string> objectStates, string sustainability, ExcelReportDataLevel dataLevel, out DataSet dataSet );

  public delegate void OutputStringFunc( string msg );

  public interface ILogicalOperations
  {
    IOperand OR( IOperand rhs );
    IOperand AND( IOperand rhs );
    IOperand NOT();
  }

  public interface IMathOperations
  {
    IOperand Sinus();
    IOperand Cosinus();
    IOperand Tangens();
    IOperand ASinus();
    IOperand ACosinus();
    IOperand ATangens();
    IOperand Abs();
    IOperand Ceiling();
    IOperand Exp();
    IOperand Floor();
    IOperand Log();
    IOperand Log10();
    IOperand Round();
    IOperand Sign();
    IOperand Sqrt();
    IOperand Power( IOperand rhs );
  }

  public interface IStringOperations
  {
    IOperand Plus( IOperand rhs );
  }
}
