// Stand-in for the Mono.Csv CSV reader (CsvFileReader): comma-separated rows, double-quoted fields with "" for a quote.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mono.Csv
{
	// What an empty line becomes: NoColumns (the only one here) gives a row with no fields.
	public enum EmptyLineBehavior { NoColumns }

	public class CsvFileReader
	{
		private readonly TextReader mReader;

		public CsvFileReader(StreamReader reader, EmptyLineBehavior emptyLineBehavior)
		{
			mReader = reader;
		}

		public void ReadAll(List<List<string>> rows)
		{
			List<string> row;
			while ((row = ReadRow()) != null) rows.Add(row);
		}

		// One row, or null at the end of the text.
		private List<string> ReadRow()
		{
			string line = mReader.ReadLine();
			if (line == null) return null;
			List<string> row = new List<string>();
			if (line.Length == 0) return row;
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; ; i++)
			{
				if (i == line.Length)
				{
					if (!quoted) break;
					string next = mReader.ReadLine();
					if (next == null) break;
					field.Append('\n');
					line = next;
					i = -1;
					continue;
				}
				char c = line[i];
				if (quoted)
				{
					if (c != '"') field.Append(c);
					else if (i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
					else quoted = false;
				}
				else if (c == '"') quoted = true;
				else if (c == ',') { row.Add(field.ToString()); field.Length = 0; }
				else field.Append(c);
			}
			row.Add(field.ToString());
			return row;
		}
	}
}
