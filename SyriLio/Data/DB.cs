/*
 * Reads and writes the ear-training data in a SQLite database. Every public method opens its own
 * connection through ExecuteReader or ExecuteNonQuery and turns the rows into lists, formulas or
 * double[,] tables for charts. SetScore appends one Score row per answer, holding the area, the
 * guess count as text, the answer text and a local timestamp. GetSummary and the per-area score
 * methods count those rows, treating Guesses '1' as correct and any other value as wrong. Count
 * queries and axis-label queries share the same ordering, so their results line up row by row. The
 * Config table is a key/value store used by the Config class.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Data;
using SyriLio.Core;
using System.Data.SQLite;

namespace SyriLio.Data
{
	/// <summary>
	/// Every member is static. The constructor creates an instance that holds no state.
	/// </summary>
	public class DB
	{
    	public DB()
		{
		}
		/// <summary>
		/// Reads the DBConn app setting. For a missing key, AppSettings returns null and ToString
		/// throws. The catch traces this and falls back to a fixed local database file.
		/// </summary>
		private static String GetConn()
		{
			Trace.WriteLine("GetConnBegin");
			
			String ret = "";
			try
			{
				ret = ConfigurationManager.AppSettings["DBConn"].ToString();
			}
			catch
			{
				Trace.WriteLine("Config Error -- Key: [DBConn]");
				ret = "C:\\Dev\\DalvaLix\\DalvaLix\\bin\\Debug\\Resources\\app.db3";
			}
			
			Trace.WriteLine("GetConnEnd");
			return ret;
		}

		/// <summary>
		/// Opens a new connection for each call, binds the parameters by name, runs the statement
		/// and then disposes the command and the connection. Any exception is only traced together
		/// with the SQL text, so callers such as SetScore and SetConfig return normally even when
		/// nothing was written.
		/// </summary>
		private static void ExecuteNonQuery(String sql, params SQLiteParameter[] parameters)
		{
			SQLiteConnection conn = null;
			SQLiteCommand cmd = null;
			try
			{
				conn = new SQLiteConnection(GetConn());
				conn.Open();

				cmd = new SQLiteCommand( sql , conn );
				foreach(SQLiteParameter p in parameters)
				{
					cmd.Parameters.Add(p);
				}
				cmd.ExecuteNonQuery();
				cmd.Dispose();

				conn.Close();
				conn.Dispose();
			}
			catch( Exception e )
			{
				Trace.Write(e.ToString());
				Trace.Write(sql);
				// Either object may still be null if the failure came while creating or opening
				// it.
				if(cmd != null)
				{
					cmd.Dispose();
				}
				if(conn != null)
				{
					conn.Dispose();
				}
			}
		}

		/// <summary>
		/// CommandBehavior.CloseConnection ties the connection's life to the reader, so disposing
		/// the reader closes the connection. On any failure the exception is only traced, the
		/// connection is released and null is returned.
		/// </summary>
		private static SQLiteDataReader ExecuteReader(String sql, params SQLiteParameter[] parameters)
		{
			SQLiteConnection conn = null;
			try
			{
				conn = new SQLiteConnection(GetConn());
				conn.Open();

				SQLiteCommand cmd = new SQLiteCommand( sql , conn );
				foreach(SQLiteParameter p in parameters)
				{
					cmd.Parameters.Add(p);
				}
				SQLiteDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// This only drops the local reference. The reader returned below stays open, and
				// so does its connection.
				cmd = null;

				return dr;
			}
			catch( Exception e )
			{
				Trace.WriteLine("ExecuteReader exception!" + e.ToString());
				if(conn != null)
				{
					conn.Dispose();
				}
				return null;
			}

		}


		#region Dates
		//
		//add number of days in current month
		//
		private static Int32 GetNoOfDays()
		{
			// Returns the length of the current month by the local clock, e.g. 29 for February in
			// a leap year.
			Int32 days = 0;
			DateTime dt = DateTime.Now;

			switch(dt.Month)
			{
				case 1:
					days = 31;
					break;
				case 2:
					days = DateTime.IsLeapYear(dt.Year) ? 29 : 28;
					break;
				case 3:
					days = 31;
					break;
				case 4:
					days = 30;
					break;
				case 5:
					days = 31;
					break;
				case 6:
					days = 30;
					break;
				case 7:
					days = 31;
					break;
				case 8:
					days = 31;
					break;
				case 9:
					days = 30;
					break;
				case 10:
					days = 31;
					break;
				case 11:
					days = 30;
					break;
				case 12:
					days = 31;
					break;
				default:
					// DateTime.Month is always 1 to 12, so this branch is not reached.
					throw new Exception("Wrong number of days!");
			}
			return days;
		}
		public static double[,] GetDates()
		{
			//
			//use double as series only accept into values
			//
			int noOfDays = GetNoOfDays();
			// One row per day of the current month, to match GetAxisDate's labels, with two series
			// per row.
			double[,] result = new double[noOfDays,2];
			
			for(int i=0;i<noOfDays;i++)
			{
				// The values cycle within 0..8: i = 0, 1, 2, 3 gives 0, 4, 8, 3.
				result[i,0] = (i*4) % 9; //something random but not high
			}

			for(int i=0;i<noOfDays;i++)
			{
				// The values stay within 0..6: i = 0, 1, 2, 3 gives 0, 3, 6, 2.
				result[i, 1] = (i*3) % 7; //something random but not high and not identical to first array
			}

			return result;
		}
		#endregion
		#region MD
		#region Practice
		public static ArrayList GetChords()
		{
			ArrayList result = new ArrayList();
			// There is no ORDER BY, so rows come back in the order the database returns them.
			IDataReader dr  = ExecuteReader("SELECT LongName, ShortName FROM Formula WHERE Type='Chord'");

			while( dr.Read() )
			{
				// LongName is passed as both the first and second argument and ShortName as the
				// third, with 0 as the last.
				ButtonListData bld =  new ButtonListData( dr[0].ToString(),
					                                      dr[0].ToString(),
														  dr[1].ToString(),
														  0);
				result.Add(bld);
			}
			// Because ExecuteReader uses CommandBehavior.CloseConnection, closing the reader also
			// closes its connection.
			dr.Close();

			return result;
		}

		public static ArrayList GetScales()
		{
			ArrayList result = new ArrayList();
			IDataReader dr =  ExecuteReader("SELECT LongName, ShortName FROM Formula WHERE Type='Scale'");

			while( dr.Read() )
			{
				// This uses the same argument layout as GetChords, but for Scale rows.
				ButtonListData bld =  new ButtonListData( dr[0].ToString(),
					                                      dr[0].ToString(),
					                                      dr[1].ToString(),
					                                      0);
				result.Add(bld);
			}
			dr.Close();

			return result;
		}

		public static ArrayList GetScalesCmb()
		{
			ArrayList result = new ArrayList();
			IDataReader dr =  ExecuteReader("SELECT LongName, ShortName FROM Formula WHERE Type='Scale'");

			// The first entry has the text "[none]" and an empty value. The scale rows follow as
			// LongName/ShortName pairs.
			result.Add(new DictionaryEntry("[none]", ""));

			while( dr.Read() )
			{
				result.Add(new DictionaryEntry(dr[0].ToString(), dr[1].ToString()));
			}
			dr.Close();

			return result;
		}

		public static FormulaCollection GetFormulas(FormulaType formulaType)
		{
			String sql = "";
			String type = "";
			// A formulaType other than Chord or Scale leaves type as "", so the query matches only
			// rows whose Type is empty.
			if(formulaType == FormulaType.Chord)
			{
				type = "Chord";
			}
			if(formulaType == FormulaType.Scale)
			{
				type = "Scale";
			}

			sql = "SELECT LongName, ShortName, Intervals ";
			sql += "FROM Formula ";
			sql += "WHERE Type = '" + type + "'";
			IDataReader dr =  ExecuteReader(sql);

			FormulaCollection result = new FormulaCollection();
			
			String intervalString = "";
			while( dr.Read() )
			{
				Formula f = new  Formula();
				f.LongName = dr["LongName"].ToString();
				f.ShortName = dr["ShortName"].ToString();
				
				intervalString = dr["Intervals"].ToString();

				// Intervals holds integers separated by single spaces. Each is cast to Interval
				// and added in order, e.g. "0 4 7" adds three intervals. An empty field, such as
				// one from a double space, makes Int32.Parse throw.
				String[] intervalArray = intervalString.Split(' ');

				foreach(String s in intervalArray)
				{
					int i = Int32.Parse(s);
					f.Add((Interval) i);
				}
				
				result.Add(f);
			}
			dr.Close();
			return result;
		}


		public static ArrayList GetKeys()
		{
			ArrayList result = new ArrayList();

			// Twelve fixed entries in chromatic order from C. The first argument is a short code
			// such as "CS", and the second is text showing the sharp and flat spellings.
			ValueDisplayItem i = new ValueDisplayItem("C", "C");
			result.Add(i);
			i = new ValueDisplayItem("CS", "C#/Db");
			result.Add(i);
			i = new ValueDisplayItem("D", "D");
			result.Add(i);
			i = new ValueDisplayItem("DS", "D#/Eb");
			result.Add(i);
			i = new ValueDisplayItem("E", "E");
			result.Add(i);
			i = new ValueDisplayItem("F", "F");
			result.Add(i);
			i = new ValueDisplayItem("FS", "F#/Gb");
			result.Add(i);
			i = new ValueDisplayItem("G", "G");
			result.Add(i);
			i = new ValueDisplayItem("GS", "G#/Ab");
			result.Add(i);
			i = new ValueDisplayItem("A", "A");
			result.Add(i);
			i = new ValueDisplayItem("AS", "A#/Bb");
			result.Add(i);
			i = new ValueDisplayItem("B", "B");
			result.Add(i);

			return result;
		}
		#endregion
		#region Score
		public static void SetScore(String area , Interval answer, Int32 guesscount)
		{
			// Guesses is stored as text, which is why the count queries compare it with '1'.
			// EnteredOn uses the "u" pattern of the local time ("yyyy-MM-dd HH:mm:ssZ") with the
			// trailing Z trimmed, a form SQLite's strftime can read.
			String sql = "INSERT INTO Score ('Area','Guesses','Interval','EnteredOn') VALUES (@area, @guesses, @interval, @enteredOn)";
			// The Interval enum is stored by its member name.
			ExecuteNonQuery(sql,
				new SQLiteParameter("@area", area),
				new SQLiteParameter("@guesses", guesscount.ToString()),
				new SQLiteParameter("@interval", answer.ToString()),
				new SQLiteParameter("@enteredOn", DateTime.Now.ToString("u").TrimEnd('Z')));
		}
	
		/// <summary>
		/// Writes the same row, but takes the answer as text. The chord and scale count queries
		/// join Score.Interval against Formula.ShortName.
		/// </summary>
		public static void SetScore(String area , String answer, Int32 guesscount)
		{
			String sql = "INSERT INTO Score ('Area','Guesses','Interval','EnteredOn') VALUES (@area, @guesses, @interval, @enteredOn)";
			ExecuteNonQuery(sql,
				new SQLiteParameter("@area", area),
				new SQLiteParameter("@guesses", guesscount.ToString()),
				new SQLiteParameter("@interval", answer),
				new SQLiteParameter("@enteredOn", DateTime.Now.ToString("u").TrimEnd('Z')));
		}
		#region Summary
		public static double[,] GetSummary(TimeSegment ts)
		{
			// Rows 0 to 3 are IntervalMelodic, IntervalHarmonic, Chord and Scale, in the same
			// order as GetAxisSummary. Column 0 holds counts with Guesses '1' and column 1 all
			// other counts. Each of the eight cells comes from its own query.
			double[,] result = new double[4,2];

			IDataReader dr;
			
			String sql = "";
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'IntervalMelodic' ";
			sql += "AND GUESSES = '1' ";
			// For AllTime, TimeSegmentToSql returns "". Appending it anyway would leave the query
			// ending in a bare AND.
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			
			Trace.WriteLine(sql);
			
			dr = ExecuteReader(sql);
			// COUNT returns exactly one row, so this loop runs once.
			while(dr.Read())
			{
				result[0,0] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'IntervalHarmonic' ";
			sql += "AND GUESSES = '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[1,0] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'Chord' ";
			sql += "AND GUESSES = '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[2,0] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'Scale' ";
			sql += "AND GUESSES = '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[3,0] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			
			//*****************************************************
			
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'IntervalMelodic' ";
			// <> '1' counts every other stored guess count, e.g. '2' or '3'.
			sql += "AND GUESSES <> '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[0,1] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'IntervalHarmonic' ";
			sql += "AND GUESSES <> '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[1,1] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'Chord' ";
			sql += "AND GUESSES <> '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[2,1] = Convert.ToDouble(dr[0]);
			}
			dr.Close();
			sql =  "SELECT COUNT(ID) FROM SCORE " ;
			sql += "WHERE AREA = 'Scale' ";
			sql += "AND GUESSES <> '1' ";
			if(ts != TimeSegment.AllTime)
			{
				sql += "AND " + TimeSegmentToSql(ts);
			}

			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result[3,1] = Convert.ToDouble(dr[0]);
			}
			// Disposing the reader releases its connection just as Close does in the earlier
			// blocks.
			dr.Dispose();
			return result;
		}
		#endregion
		#region Details
		public static double[,] GetIntervalMelodicScore()
		{
			double[,] result;
			int j = 0;
			// The size is fixed at 13 rows. More than 13 rows from the count query would throw
			// IndexOutOfRangeException, and fewer leave zero rows at the end.
			const int sz = 13;

			result = new double[sz,2] ;
			j = 0;
			// Column 0 gets the correct counts and column 1 the wrong counts. Both are in AXIS
			// ORDERID order, so row j matches label j of GetAxisInterval.
			StringCollection c = GetCorrectIntervalMelodicScore();
			foreach(String x in c)
			{
				result[j,0] = Convert.ToDouble(x);
				j++;
			}
			j = 0;
			c = GetWrongIntervalMelodicScore();
			foreach(String x in c)
			{
				result[j,1] = Convert.ToDouble(x);
				j++;
			}
			return result;
		}

		public static double[,] GetIntervalHarmonicScore()
		{
			double[,] result;
			int j = 0;
			// This has the same fixed 13-row layout as GetIntervalMelodicScore, filled from the
			// IntervalHarmonic counts.
			const int sz = 13;

			result = new double[sz,2] ;
			j = 0;
			StringCollection c = GetCorrectIntervalHarmonicScore();
			foreach(String x in c)
			{
				result[j,0] = Convert.ToDouble(x);
				j++;
			}
			j = 0;
			c = GetWrongIntervalHarmonicScore();
			foreach(String x in c)
			{
				result[j,1] = Convert.ToDouble(x);
				j++;
			}
			return result;
		}


		public static double[,] GetChordScore()
		{
			double[,] result;
			int j = 0;
			int sz;
			// The row count comes from GetAxisChord. That method selects the same Chord formulas
			// ordered by ShortName as both count queries, so the result rows line up with the axis
			// labels.
			StringCollection axis = GetAxisChord();
			sz = axis.Count;


			result = new double[sz,2] ;
			j = 0;
			StringCollection c = GetCorrectChordScore();
			foreach(String x in c)
			{
				result[j,0] = Convert.ToDouble(x);
				j++;
			}
			j = 0;
			c = GetWrongChordScore();
			foreach(String x in c)
			{
				result[j,1] = Convert.ToDouble(x);
				j++;
			}
			return result;
		}

		public static double[,] GetScaleScore()
		{
			double[,] result;
			int j = 0;
			int sz;
			// The row count comes from GetAxisScale, ordered by ShortName just like the scale
			// count queries.
			StringCollection axis = GetAxisScale();
			sz = axis.Count;


			result = new double[sz,2] ;
			j = 0;
			StringCollection c = GetCorrectScaleScore();
			foreach(String x in c)
			{
				result[j,0] = Convert.ToDouble(x);
				j++;
			}
			j = 0;
			c = GetWrongScaleScore();
			foreach(String x in c)
			{
				result[j,1] = Convert.ToDouble(x);
				j++;
			}
			return result;
		}

		#region Axis

		public static StringCollection GetAxisInterval()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			// These are the interval chart labels, ordered by ORDERID just like the a.orderid
			// ordering in the interval count queries.
			String sql = "SELECT VALUE FROM AXIS ORDER BY ORDERID";
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		public static StringCollection GetAxisDate()
		{
			StringCollection result = new StringCollection();

			// Produces the labels "1" through the length of the current month, e.g. "1" to "30" in
			// a 30-day month.
			Int32 max = GetNoOfDays();
			for(int i = 1;i<=max;i++)
			{
				result.Add(i.ToString());
			}

			return result;
		}

		public static StringCollection GetAxisChord()
		{
			StringCollection result = new StringCollection();
			
			IDataReader dr;

			String sql = "";
			sql += "SELECT ShortName FROM Formula ";
			sql += "WHERE Type = 'Chord' ";
			// Ordered by ShortName to match GetCorrectChordScore and GetWrongChordScore row by
			// row.
			sql += "ORDER BY ShortName";
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		public static StringCollection GetAxisScale()
		{
			StringCollection result = new StringCollection();
			
			IDataReader dr;

			String sql = "";
			sql += "SELECT ShortName FROM Formula ";
			sql += "WHERE Type = 'Scale' ";
			// Ordered by ShortName to match the scale count queries.
			sql += "ORDER BY ShortName";
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}
		#endregion
		#region Helper
		/// <summary>
		/// Each segment compares the year, and below a year one strftime field, of EnteredOn with
		/// those of the local now, the time SetScore stores.
		/// </summary>
		private static String TimeSegmentToSql(TimeSegment ts)
		{
			String result = "";
			switch(ts)
			{
				case TimeSegment.ThisDay:
					// %j is the day of the year, so together with %Y it picks out one calendar
					// day.
					result = "strftime('%Y-%j',enteredon) = strftime('%Y-%j','now','localtime')";
					break;
				case TimeSegment.ThisWeek:
					// %W is the week of the year, with weeks starting on Monday.
					result = "strftime('%Y-%W',enteredon) = strftime('%Y-%W','now','localtime')";
					break;
				case TimeSegment.ThisMonth:
					result = "strftime('%Y-%m',enteredon) = strftime('%Y-%m','now','localtime')";
					break;
				case TimeSegment.ThisYear:
					result = "strftime('%Y',enteredon) = strftime('%Y','now','localtime')";
					break;
				case TimeSegment.AllTime:
					result = "";
					break;
			}
			return result;
		}

		private static StringCollection GetCorrectIntervalMelodicScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			//Quick and dirty way to return 0 for no return values
			//left join needed
			String sql = "";
			sql += "SELECT COUNT(s.Guesses) AS Correct ";
			sql += "FROM AXIS a ";
			// The Guesses and Area conditions sit in the ON clause rather than in WHERE. An axis
			// value with no matching score then still yields a row, and COUNT(s.Guesses) is 0
			// because COUNT skips the NULLs from the unmatched side. These counts have no date
			// filter.
			sql += "LEFT JOIN SCORE s ON a.VALUE = s.Interval ";
			sql += "AND s.Guesses = '1' ";
			sql += "AND s.Area = 'IntervalMelodic' ";
			// GROUP BY gives one count per axis value. Ordering by orderid keeps the same order as
			// GetAxisInterval.
			sql += "GROUP BY a.value ";
			sql += "ORDER BY a.orderid ";

			dr =  ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetCorrectIntervalHarmonicScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = "";
			sql += "SELECT COUNT(s.Guesses) AS Correct ";
			sql += "FROM AXIS a ";
			sql += "LEFT JOIN SCORE s ON a.VALUE = s.Interval ";
			sql += "AND s.Guesses = '1' ";
			// This is the same query as the melodic one, restricted to the IntervalHarmonic area.
			sql += "AND s.Area = 'IntervalHarmonic' ";
			sql += "GROUP BY a.value ";
			sql += "ORDER BY a.orderid ";

			dr =  ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetCorrectChordScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = "";
			sql += "SELECT COUNT(s.Guesses)  AS Correct ";
			sql += "FROM     Formula f ";
			// The join matches on ShortName and Guesses only, so any Score row whose Interval text
			// equals a chord ShortName is counted, whatever its Area.
			sql += "LEFT JOIN Score s ON f.ShortName = s.INTERVAL ";
			sql += "AND s.Guesses = '1' ";
			// Type is filtered in WHERE on the Formula side only, so chords without scores still
			// appear with a count of 0.
			sql += "WHERE    f.TYPE = 'Chord' ";
			sql += "GROUP BY f.ShortName ";
			sql += "ORDER BY f.ShortName ";
			dr =  ExecuteReader(sql);

			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetWrongChordScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = "SELECT \n";
			// The column alias Correct is reused here, but the value is the count of guesses other
			// than '1'.
			sql += "          COUNT(s.Guesses)  AS Correct \n";
			sql += " FROM     Formula f \n";
			sql += "          LEFT JOIN Score s \n";
			sql += "            ON f.ShortName = s.INTERVAL \n";
			sql += "               AND s.Guesses <> '1' \n";
			sql += " WHERE    f.TYPE = 'Chord' \n";
			sql += " GROUP BY f.ShortName \n";
			sql += " ORDER BY f.ShortName \n";

			dr =  ExecuteReader(sql);

			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetCorrectScaleScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = "SELECT \n";
			sql += "          COUNT(s.Guesses)  AS Correct \n";
			sql += " FROM     Formula f \n";
			sql += "          LEFT JOIN Score s \n";
			sql += "            ON f.ShortName = s.INTERVAL \n";
			// This is the chord pattern applied to Scale formulas, matching Score rows by
			// ShortName with Guesses '1'.
			sql += "               AND s.Guesses = '1' \n";
			sql += " WHERE    f.TYPE = 'Scale' \n";
			sql += " GROUP BY f.ShortName \n";
			sql += " ORDER BY f.ShortName \n";

			dr =  ExecuteReader(sql);

			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetWrongScaleScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = "SELECT \n";
			sql += "          COUNT(s.Guesses)  AS Correct \n";
			sql += " FROM     Formula f \n";
			sql += "          LEFT JOIN Score s \n";
			sql += "            ON f.ShortName = s.INTERVAL \n";
			// This is the scale count for every guess count other than '1'.
			sql += "               AND s.Guesses <> '1' \n";
			sql += " WHERE    f.TYPE = 'Scale' \n";
			sql += " GROUP BY f.ShortName \n";
			sql += " ORDER BY f.ShortName \n";

			dr =  ExecuteReader(sql);

			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetWrongIntervalMelodicScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = "";
			//Quick and dirty way to return 0 for no return values
			//left join needed
			sql += "SELECT COUNT(s.Guesses) AS Correct ";
			sql += "FROM AXIS a ";
			sql += "LEFT JOIN SCORE s ON a.VALUE = s.Interval ";
			// This mirrors GetCorrectIntervalMelodicScore with <> '1', producing one count per
			// AXIS value in orderid order.
			sql += "AND s.Guesses <> '1' ";
			sql += "AND s.Area = 'IntervalMelodic' ";
			sql += "GROUP BY a.value ";
			sql += "ORDER BY a.orderid ";

			dr =  ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}

		private static StringCollection GetWrongIntervalHarmonicScore()
		{
			StringCollection result = new StringCollection();

			IDataReader dr;

			String sql = ""; 
			//Quick and dirty way to return 0 for no return values
			//left join needed
			sql += "SELECT COUNT(s.Guesses) AS Correct ";
			sql += "FROM AXIS a ";
			sql += "LEFT JOIN SCORE s ON a.VALUE = s.Interval ";
			// This mirrors GetCorrectIntervalHarmonicScore with <> '1'.
			sql += "AND s.Guesses <> '1' ";
			sql += "AND s.Area = 'IntervalHarmonic' ";
			sql += "GROUP BY a.value ";
			sql += "ORDER BY a.orderid ";

			dr =  ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}
		#endregion
		#endregion
		#endregion
		#region Query
		public static double[,] GetQueryResult(Query q)
		{
			//
			//we read and count rows to initialize array
			//unfortunately db can not return that information
			//
			double[,] tmp;

			// q.Sql runs exactly as given, twice: the first pass counts rows and the second reads
			// the values. Both passes must return the same rows, or counter overruns the array.
			IDataReader dr = ExecuteReader(q.Sql);
			Int32 countRows = 0;
			while(dr.Read())
			{
				countRows++;
			}
			dr.Close();


			dr = ExecuteReader(q.Sql);
			Int32 countColumns = dr.FieldCount; 
			// tmp is indexed as [column, row].
			tmp = new double[countColumns, countRows];

			Int32 counter = 0;
			while(dr.Read())
			{
				for(int i=0;i<dr.FieldCount;i++)
				{
					// Each field is parsed from its text with the current culture. A NULL turns
					// into "", and Double.Parse throws on it.
					tmp[i,counter] = Double.Parse(dr[i].ToString());
 				}
				counter++;
			}
			dr.Close();
			
			//
			//transpose into rows and columns:
			//
			double[,] ret = new double[countRows, countColumns];
			
			// Transposes the array, e.g. a tmp of 2 columns by 3 rows becomes ret[3,2] with
			// ret[y,x] = tmp[x,y].
			for(int x = 0; x < countColumns;x++)
			{
				for(int y = 0; y < countRows;y++)
				{
					ret[y,x] = tmp[x,y];
 				}
			}

			return ret;
		}

		public static ArrayList GetQueryDDL(String area)
		{
			ArrayList result = new ArrayList();
			IDataReader dr;

			// Lists the saved queries of one area, passing ID as the first argument and Name as
			// the second. The area is bound as a parameter.
			String sql = "SELECT ID, Name FROM Query WHERE Area = @area";
			dr = ExecuteReader(sql, new SQLiteParameter("@area", area));
			while(dr.Read())
			{
				ValueDisplayItem vdi = new ValueDisplayItem( dr[0].ToString(),
															 dr[1].ToString());
				result.Add(vdi);
			}
			dr.Close();
			return result;
		}

		public static ArrayList GetAreaDDL()
		{
			ArrayList result = new ArrayList();
			IDataReader dr;
			
			// DISTINCT returns each area once, sorted by name. These are the values GetQueryDDL
			// filters on.
			String sql = "SELECT DISTINCT Area FROM Query ORDER BY Area";
			dr = ExecuteReader(sql);
			while(dr.Read())
			{
				result.Add(dr[0].ToString());
			}
			dr.Close();
			return result;
		}
		#endregion
		#region Config
		public static String GetConfig(String configKey)
		{
			Trace.WriteLine("GetConfig(configKey)");

			// Reads the value as stored, without decryption.
			return GetConfig(configKey, false);
		}

		public static String GetConfig(String configKey, Boolean encrypt)
		{
			Trace.WriteLine("GetConfig(configKey,encrpyt)");

			IDataReader dr;

			// Stays "" when the key is missing or the reader could not be opened. Read is called
			// once, so only the first matching row is used.
			String ret = "";

			String sql = "SELECT Value FROM Config WHERE Key = @key";

			Trace.WriteLine("GetConfig - ExecuteReader");

			dr = ExecuteReader(sql, new SQLiteParameter("@key", configKey));
			if(dr != null && dr.Read())
			{
				ret = dr[0].ToString();
			}

			Trace.WriteLine("Crpyto");

			// Only non-empty values are decrypted, so a missing key still returns "".
			if(encrypt && ret != "")
			{
				ret = Crypto.Decrypt(ret);
			}

			if(dr != null)
			{
				dr.Close();
				dr.Dispose();
			}

			return ret;
		}

		public static void SetConfig(String configKey, String configValue)
		{
			SetConfig(configKey, configValue, false);
		}

		public static void SetConfig(String configKey, String configValue, Boolean encrypt)
		{
			// An empty value is stored unencrypted.
			if(encrypt && configValue != "")
			{
				configValue = Crypto.Encrypt(configValue);
			}
			
			// Writes as an upsert: the key is looked up first, then inserted when absent and
			// updated when present.
			IDataReader dr = ExecuteReader("SELECT Key FROM Config WHERE Key = @key", new SQLiteParameter("@key", configKey));
			
			// A null reader from a failed lookup is treated the same as a missing key, so an
			// INSERT is attempted.
			if(dr == null || !dr.Read())
			{
				if(dr != null)
				{
					// The reader is closed before ExecuteNonQuery opens its own connection.
					dr.Close();
					dr.Dispose();
				}

				// The column list is omitted, so this relies on Config having exactly the key and
				// value columns, in that order.
				ExecuteNonQuery("INSERT INTO Config VALUES (@key, @value)",
					new SQLiteParameter("@key", configKey),
					new SQLiteParameter("@value", configValue));
			}
			else
			{
				dr.Close();
				dr.Dispose();

				ExecuteNonQuery("UPDATE Config SET Value = @value WHERE Key = @key",
					new SQLiteParameter("@value", configValue),
					new SQLiteParameter("@key", configKey));
			}
		}
		#endregion
		#region Formula
		public static Formula GetFormula(FormulaType ft, String shortName)
		{
			String sql = "";

			sql = "SELECT LongName, ShortName, Intervals ";
			sql += "FROM Formula ";
			// Concatenating ft gives its enum name, e.g. FormulaType.Chord becomes 'Chord', which
			// matches the Type column.
			sql += "WHERE Type = '" + ft + "'" + " AND ShortName = @shortName";
			IDataReader dr =  ExecuteReader(sql, new SQLiteParameter("@shortName", shortName));

			// If no row matches, an empty Formula with no intervals is returned. With several
			// matches, each row overwrites the names and appends its intervals to this same
			// object.
			Formula f = new  Formula();

			while( dr.Read() )
			{
				f.LongName = dr["LongName"].ToString();
				f.ShortName = dr["ShortName"].ToString();
				
				String intervalString = dr["Intervals"].ToString();

				String[] intervalArray = intervalString.Split(' ');

				foreach(String s in intervalArray)
				{
					int i = Int32.Parse(s);
					f.Add((Interval) i);
				}
			}
			dr.Close();

			return f;
		}
		#endregion
		#region Summary
		public static StringCollection GetAxisSummary()
		{
			StringCollection result = new StringCollection();

			// These four labels follow the row order of GetSummary.
			result.Add("Interval Melodic");
			result.Add("Interval Harmonic");
			result.Add("Chord");
			result.Add("Scale");

			return result;
		}

		#endregion
	}
}
#endregion
