using System.Collections.Generic;
using System.Text;

namespace BRARAREL.MappingLayer.Help
{
  class CsvParser
  {
    internal static string[] SplitCsv(string input)
    {
      // List of fields
      List<string> retVal = new List<string>();
      StringBuilder currentField = new StringBuilder();

      var chars = input;
      int i = 0;

      // Were quotes used to enclose the field?
      var isQuoted = false;
      // Was the end quote found but more data?
      var checkForDoubleQuotes = false;
      var charInFieldCount = 0;
      for (; i <= chars.Length; i++, charInFieldCount++)
      {
        var currentChar = i < chars.Length? chars[i] : (char?)null;

        if (currentChar != null)
        {
          switch (currentChar)
          {
            case '"':
              // Quotes are optional, only process if quoted
              if (charInFieldCount == 0)
              {
                isQuoted = true;
              }
              // Process the conditions where quotes are used
              else if (isQuoted)
              {
                if (checkForDoubleQuotes)
                {
                  // "" result in single "
                  currentField.Append(currentChar);
                  checkForDoubleQuotes = false;
                }
                else
                {
                  // May be end " or ""
                  checkForDoubleQuotes = true;
                }
              }
              else
              {
                // Quote found in a non-enclosed string, just treat is a regular char per the RFC
                currentField.Append(currentChar);
              }
              break;

            case ',':
              // check for in the middle of a quoted string
              if (isQuoted && !checkForDoubleQuotes)
              {
                // This is ok
                currentField.Append(currentChar);
              }
              else
              {
                // end of field
                retVal.Add(currentField.ToString());
                currentField.Clear();
                checkForDoubleQuotes = false;
                isQuoted = false;
                charInFieldCount = -1;
              }
              break;

            default:
              // Normal field char
              currentField.Append(currentChar);
              if (checkForDoubleQuotes)
              {
                // END"text..., don't allow additional quoted text, just treat that as regular chars
                checkForDoubleQuotes = false;
                isQuoted = false;
              }
              break;
          }
        }
        else
        {
          // No more chars, add anything in the builder and exit for loop
          retVal.Add(currentField.ToString());
          currentField.Clear();
        }
      }

      return retVal.ToArray();
    }
  }
}
