/*
 * Splits an expression string into Symbol tokens, one per GetSymbol call, tracking the read point
 * in Position. Assigning Text restarts scanning and clears the error state. Each GetSymbol call
 * clears the token payload and skips blanks. It then either returns an operator directly or hands
 * off to ScanInt/ScanDouble, ScanString, ScanName or ScanIdent, which leave the token's value in
 * Integer, Double, String or Ident. Problems never throw: Mark records an error code and position
 * for the caller to read from Error and ErrorPosition.
 */
using System;
using System.Collections.Generic;

namespace ArCalcCad
{
  internal class ArCalcScanner
  {
    public enum Symbol
    {
      eNull, eTimes, eDivide, eDiv, eMod,
      eAnd, ePlus, eMinus, eOr, eEql, eNeq, eLss,
      eGeq, eLeq, eGtr, eStart, eEnd, eCont, eWithout,
      eRParen, ePipe, eDot, ePow, eEOF,
      eIdent, eLParen, eNot, eAmpersand, eDollar,
      eInteger, eDouble, eString,
      eSin, eCos, eTan,
      eASin, eACos, eATan,
      eAbs, eCeil, eExp, eFloor, eLog, eLog10,
      eRound, eSign, eSqrt,
    };

    private string m_text = null;
    private string m_ident = null;
    /// <summary>
    /// Index of the next unread character. After an unterminated string or name it sits one past
    /// Text.Length; all checks use &lt; or &gt;=, so the next GetSymbol returns eEOF.
    /// </summary>
    public int Position { get; private set; }
    public string Text
    {
      get
      {
        return m_text;
      }

      // Resetting Position and the error fields here is what restarts the scanner; Error and
      // ErrorPosition are cleared nowhere else, so an error stays visible for the rest of the
      // text.
      set
      {
        m_text = value;
        Error = 0;
        ErrorPosition = 0;
        Position = 0;
      }
    }

    public double Double { get; set; }

    public int Integer { get; set; }

    public string Ident
    {
      get
      {
        return m_ident;
      }

      // Every assignment upper-cases, so the character-by-character appends in ScanIdent and
      // ScanName keep Ident upper-case and KeyTab lookups ignore case; null is stored as an empty
      // string.
      set
      {
        m_ident = value?.ToUpper() ?? string.Empty;
      }
    }

    public string String { get; set; }

    public int Error { get; private set; }

    public int ErrorPosition { get; private set; }

    internal Dictionary<string, Symbol> KeyTab { get; private set; }

    /// <summary>
    /// Stores the current Position, already past the offending characters, with the code; a later
    /// call overwrites an earlier one.
    /// </summary>
    public void Mark(int err)
    {
      ErrorPosition = Position;
      Error = err;
    }

    /// <summary>
    /// Reached only when GetSymbol sees a letter, so the first character is taken unchecked and
    /// further ones while ArCalcExpression.IsWordCharacter accepts them. Example: "sin" becomes
    /// "SIN", is found in KeyTab and returns eSin with Ident cleared; an unknown word returns
    /// eIdent with its upper-cased text in Ident.
    /// </summary>
    private Symbol ScanIdent()
    {
      Symbol symbol = Symbol.eIdent;

      Ident = string.Empty;
      do
      {
        Ident += Text[Position].ToString(); Position++;
      } while (Position < Text.Length && ArCalcExpression.IsWordCharacter(Text[Position]));
      Ident = Ident.Trim();

      if (KeyTab.ContainsKey(Ident))
      {
        symbol = KeyTab[Ident];
        Ident = string.Empty;
      }

      return symbol;
    }

    /// <summary>
    /// Called after an opening single quote; collects characters up to the closing quote into Ident
    /// and always returns eIdent. Text ending first marks eUnbalName, and the final Position++ then
    /// steps past the end instead of over a quote.
    /// </summary>
    private Symbol ScanName()
    {
      Symbol symbol = Symbol.eIdent;

      Ident = string.Empty;
      if (Position >= Text.Length)
      {
        Mark((int)ArCalcExpression.Error.eUnbalName);
        return symbol;
      }
      do
      {
        Ident += Text[Position].ToString();
        Position++;
      } while (Position < Text.Length && Text[Position] != '\'');

      if (Position == Text.Length)
      {
        Mark((int)ArCalcExpression.Error.eUnbalName);
      }

      Position++;
      return symbol;
    }

    /// <summary>
    /// Reads fraction digits after the separator and adds them to the integer part left in Integer.
    /// Example: for "3.25" Integer is 3, decimals becomes 25 and scale 100, so Double = 3 + 25/100
    /// = 3.25; "3.05" gives 5/100. With no digits after the separator, decimals/scale is 0/1 and
    /// Double equals Integer.
    /// </summary>
    private Symbol ScanDouble()
    {
      double scale = 1;
      long decimals = 0;
      Symbol symbol = Symbol.eDouble;

      Double = 1;
      if (Position < Text.Length && char.IsDigit(Text[Position]))
      {
        do
        {
          int digit = Text[Position] - '0';

          String += Text[Position].ToString();
          Position++;

          // Once another digit would reach int.MaxValue, decimals and scale stop changing, so
          // later digits are still consumed into String but do not alter Double.
          if (decimals * 10 + digit < int.MaxValue)
          {
            decimals = decimals * 10 + digit; scale *= 10;
          }
          else
          {
            Mark((int)ArCalcExpression.Error.eIntOverflow);
          }
        } while (Position < Text.Length && char.IsDigit(Text[Position]));
      }

      Double = Integer + decimals / scale;

      return symbol;
    }

    /// <summary>
    /// Reads a run of digits into Integer and their text into String, then continues in ScanDouble
    /// if '.' or ',' follows, so both separators give eDouble: "42" yields Integer 42, "42,5"
    /// yields Double 42.5 and String "42,5".
    /// </summary>
    private Symbol ScanInt()
    {
      Symbol symbol = Symbol.eInteger;

      Integer = 0;
      String = string.Empty;
      do
      {
        int digit = Text[Position] - '0';

        String += Text[Position].ToString();
        Position++;

        // The product is formed in long so the test itself cannot overflow; on overflow Integer
        // keeps its last value and the remaining digits are still consumed.
        if ((long)Integer * 10 + digit < int.MaxValue)
        {
          Integer = Integer * 10 + digit;
        }
        else
        {
          Mark((int)ArCalcExpression.Error.eIntOverflow);
        }
      } while (Position < Text.Length && char.IsDigit(Text[Position]));

      if ((Position < Text.Length && Text[Position] == '.') ||
          (Position < Text.Length && Text[Position] == ','))
      {
        String += Text[Position].ToString();
        Position++;
        symbol = ScanDouble();
      }

      return symbol;
    }

    /// <summary>
    /// Called after the opening double quote; collects characters up to the closing quote into
    /// String. For "" the loop is skipped and String stays empty; text ending before a closing
    /// quote marks eUnbalStr.
    /// </summary>
    private Symbol ScanString()
    {
      Symbol symbol = Symbol.eString;

      String = string.Empty;
      if (Position >= Text.Length)
      {
        Mark((int)ArCalcExpression.Error.eUnbalStr);
      }
      else if (Text[Position] != '"')
      {
        do
        {
          String += Text[Position].ToString();
          Position++;
        } while (Position < Text.Length && Text[Position] != '"');

        if (Position == Text.Length)
        {
          Mark((int)ArCalcExpression.Error.eUnbalStr);
        }
      }
      Position++;
      return symbol;
    }

    public Symbol GetSymbol()
    {
      Symbol symbol = Symbol.eNull;

      Ident = string.Empty;
      Integer = 0;
      Double = 0;
      String = string.Empty;

      // Skips every character up to and including ' ' (tabs, line breaks) and the degree sign, so
      // "90°" scans as the integer 90.
      while (Position < Text.Length &&
             (Text[Position] <= ' ' || Text[Position] == '\u00B0'))
      {
        Position++;
      }

      if (Position >= Text.Length)
      {
        symbol = Symbol.eEOF;
      }
      else
      {
        switch (Text[Position])
        {
          // Two-character operators peek at the following character: "&&" is eAnd, a lone '&'
          // eAmpersand; the same pattern gives "*?", "||", "<=", "<>", ">=", "?*" and "?!", while
          // '=' and "==" both give eEql.
          case '&':
            Position++;
            if (Position < Text.Length && Text[Position] == '&')
            {
              Position++;
              symbol = Symbol.eAnd;
            }
            else
            {
              symbol = Symbol.eAmpersand;
            }
            break;

          case '$':
            Position++; symbol = Symbol.eDollar; break;

          case '*':
            Position++;
            if (Position < Text.Length && Text[Position] == '?')
            {
              Position++;
              symbol = Symbol.eEnd;
            }
            else
            {
              symbol = Symbol.eTimes;
            }
            break;

          case '|':
            Position++;
            if (Position < Text.Length && Text[Position] == '|')
            {
              Position++;
              symbol = Symbol.eOr;
            }
            else
            {
              symbol = Symbol.ePipe;
            }
            break;

          case '.':
            Position++; symbol = Symbol.eDot; break;

          case '+':
            Position++; symbol = Symbol.ePlus; break;

          case '-':
            Position++; symbol = Symbol.eMinus; break;

          case '/':
            Position++; symbol = Symbol.eDivide; break;

          case ':':
            Position++; symbol = Symbol.eDivide; break;

          case '%':
            Position++; symbol = Symbol.eMod; break;

          case '=':
            Position++;
            if (Position < Text.Length && Text[Position] == '=')
            {
              Position++;
              symbol = Symbol.eEql;
            }
            else
            {
              symbol = Symbol.eEql;
            }
            break;

          case '<':
            Position++;
            if (Position < Text.Length && Text[Position] == '=')
            {
              Position++;
              symbol = Symbol.eLeq;
            }
            else if (Position < Text.Length && Text[Position] == '>')
            {
              Position++;
              symbol = Symbol.eNeq;
            }
            else
            {
              symbol = Symbol.eLss;
            }
            break;

          case '>':
            Position++;
            if (Position < Text.Length && Text[Position] == '=')
            {
              Position++;
              symbol = Symbol.eGeq;
            }
            else
            {
              symbol = Symbol.eGtr;
            }
            break;

          case '?':
            Position++;
            if (Position < Text.Length && Text[Position] == '*')
            {
              Position++;
              symbol = Symbol.eStart;
            }
            else if (Position < Text.Length && Text[Position] == '!')
            {
              Position++;
              symbol = Symbol.eWithout;
            }
            else
            {
              symbol = Symbol.eCont;
            }
            break;

          case '^':
            Position++; symbol = Symbol.ePow; break;

          case '(':
            Position++; symbol = Symbol.eLParen; break;

          case ')':
            Position++; symbol = Symbol.eRParen; break;

          case '"':
            Position++; symbol = ScanString(); break;

          case '\'':
            Position++; symbol = ScanName(); break;

          case '~':
            Position++; symbol = Symbol.eNot; break;

          // Unrecognised characters are consumed and returned as eNull, so the position always
          // advances and the caller decides how to react.
          default:
            if (char.IsDigit(Text[Position]))
            {
              symbol = ScanInt();
            }
            else if (char.IsLetter(Text[Position]))
            {
              symbol = ScanIdent();
            }
            else
            {
              Position++; symbol = Symbol.eNull;
            }
            break;
        }
      }

      return symbol;
    }

    public ArCalcScanner()
    {
      KeyTab = new Dictionary<string, Symbol>
      {
        { "X", Symbol.eTimes },   // AutoCades Ersatz für sternchen (*)

        { "UND", Symbol.eAnd },
        { "ODER", Symbol.eOr },
        { "NICHT", Symbol.eNot },
        { "AND", Symbol.eAnd },
        { "OR", Symbol.eOr },
        { "NOT", Symbol.eNot },

        { "SIN", Symbol.eSin },
        { "COS", Symbol.eCos },
        { "TAN", Symbol.eTan },
        { "ASIN", Symbol.eASin },
        { "ACOS", Symbol.eACos },
        { "ATAN", Symbol.eATan },
        { "ABS", Symbol.eAbs },
        { "CEIL", Symbol.eCeil },
        { "EXP", Symbol.eExp },
        { "FLOOR", Symbol.eFloor },
        { "LOG", Symbol.eLog },
        { "LOG10", Symbol.eLog10 },
        { "ROUND", Symbol.eRound },
        { "SIGN", Symbol.eSign },
        { "SQRT", Symbol.eSqrt }
      };
    }
  }
}
