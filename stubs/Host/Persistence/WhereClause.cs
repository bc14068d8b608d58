// Stand-in for the point-of-sale host's query filter (PRESISTENTCOMLib.IPersistentSet.StrSeek):
// parses "WHERE field = value" conditions joined by AND/OR with parentheses, and tests rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PRESISTENTCOMLib
{
    internal abstract class WhereClause
    {
        public abstract bool Matches(PersistentObject row);

        /// <summary>Parses "[WHERE] condition"; an empty clause selects every row.</summary>
        public static WhereClause Parse(string text)
        {
            Parser parser = new Parser(text ?? "");
            if (parser.AtEnd())
                return new All();
            parser.Keyword("WHERE");
            WhereClause clause = parser.Or();
            if (!parser.AtEnd())
                throw new FormatException("Unexpected text in query at " + parser.Position + ": " + text);
            return clause;
        }

        private sealed class All : WhereClause
        {
            public override bool Matches(PersistentObject row)
            {
                return true;
            }
        }

        private sealed class Junction : WhereClause
        {
            public bool IsAnd;
            public WhereClause Left, Right;

            public override bool Matches(PersistentObject row)
            {
                return IsAnd ? Left.Matches(row) && Right.Matches(row) : Left.Matches(row) || Right.Matches(row);
            }
        }

        private sealed class Equals : WhereClause
        {
            public string Field;
            public object Value;

            public override bool Matches(PersistentObject row)
            {
                object field = row.FieldValue(Field);
                if (field == null)
                    return false;
                if (field is bool && Value is decimal)
                    return (bool)field == ((decimal)Value != 0);
                if (field is PersistentObject)
                    field = ((PersistentObject)field).OID;
                if (field is Enum)
                    field = Convert.ToInt32(field);
                if (Value is string)
                    return string.Equals(Convert.ToString(field, CultureInfo.InvariantCulture), (string)Value, StringComparison.OrdinalIgnoreCase);
                decimal number;
                if (field is string)
                    return decimal.TryParse((string)field, NumberStyles.Any, CultureInfo.InvariantCulture, out number) && number == (decimal)Value;
                if (field is bool)
                    return ((bool)field ? 1m : 0m) == (decimal)Value;
                try
                {
                    return Convert.ToDecimal(field, CultureInfo.InvariantCulture) == (decimal)Value;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private sealed class Parser
        {
            private readonly string Text;
            public int Position;

            public Parser(string text)
            {
                Text = text;
            }

            private void SkipSpace()
            {
                while (Position < Text.Length && char.IsWhiteSpace(Text[Position]))
                    Position++;
            }

            public bool AtEnd()
            {
                SkipSpace();
                return Position >= Text.Length;
            }

            private string PeekWord()
            {
                SkipSpace();
                int end = Position;
                while (end < Text.Length && (char.IsLetterOrDigit(Text[end]) || Text[end] == '_'))
                    end++;
                return Text.Substring(Position, end - Position);
            }

            private bool TryKeyword(string keyword)
            {
                string word = PeekWord();
                if (!string.Equals(word, keyword, StringComparison.OrdinalIgnoreCase))
                    return false;
                Position += word.Length;
                return true;
            }

            public void Keyword(string keyword)
            {
                if (!TryKeyword(keyword))
                    throw new FormatException("Expected " + keyword + " at " + Position + ": " + Text);
            }

            private bool TrySymbol(char symbol)
            {
                SkipSpace();
                if (Position < Text.Length && Text[Position] == symbol)
                {
                    Position++;
                    return true;
                }
                return false;
            }

            public WhereClause Or()
            {
                WhereClause left = And();
                while (TryKeyword("OR"))
                    left = new Junction { IsAnd = false, Left = left, Right = And() };
                return left;
            }

            private WhereClause And()
            {
                WhereClause left = Condition();
                while (TryKeyword("AND"))
                    left = new Junction { IsAnd = true, Left = left, Right = Condition() };
                return left;
            }

            private WhereClause Condition()
            {
                if (TrySymbol('('))
                {
                    WhereClause inner = Or();
                    if (!TrySymbol(')'))
                        throw new FormatException("Expected ) at " + Position + ": " + Text);
                    return inner;
                }
                string field = PeekWord();
                if (field.Length == 0 || char.IsDigit(field[0]))
                    throw new FormatException("Expected a field name at " + Position + ": " + Text);
                Position += field.Length;
                if (!TrySymbol('='))
                    throw new FormatException("Expected = at " + Position + ": " + Text);
                return new Equals { Field = field, Value = Literal() };
            }

            private object Literal()
            {
                SkipSpace();
                if (Position < Text.Length && (Text[Position] == '\'' || Text[Position] == '"'))
                {
                    char quote = Text[Position++];
                    StringBuilder value = new StringBuilder();
                    while (true)
                    {
                        if (Position >= Text.Length)
                            throw new FormatException("Unterminated string: " + Text);
                        char c = Text[Position++];
                        if (c == quote)
                        {
                            // A doubled quote stands for one quote inside the string.
                            if (Position < Text.Length && Text[Position] == quote)
                            {
                                value.Append(quote);
                                Position++;
                                continue;
                            }
                            return value.ToString();
                        }
                        value.Append(c);
                    }
                }
                int start = Position;
                if (Position < Text.Length && (Text[Position] == '-' || Text[Position] == '+'))
                    Position++;
                while (Position < Text.Length && (char.IsDigit(Text[Position]) || Text[Position] == '.'))
                    Position++;
                decimal number;
                if (!decimal.TryParse(Text.Substring(start, Position - start), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                    throw new FormatException("Expected a value at " + start + ": " + Text);
                return number;
            }
        }
    }
}
