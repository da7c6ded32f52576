/*
 * Gives the tools file's two tables typed columns and typed rows, so callers read and write fields
 * through properties rather than by column name. Each table builds its columns in its own
 * constructor, AddColumn gives the value columns defaults, and the DataSet adds both tables when
 * it is constructed. A table's NewRow goes through its NewRowFromBuilder, which is what lets
 * NewToolDataRow and NewFixedToolRow cast the result.
 */
using System;
using System.Data;

namespace Prirero.ToolManager
{
	// Typed DataSet of the tools XML file: user tools in ToolData, the user's placement of the
	// fixed tools in FixedTool. The tables exist from construction so ReadXml with
	// XmlReadMode.IgnoreSchema fills them, and the DataSet name stays the root element's name.
	internal class ToolInfo : DataSet
	{
		/// <summary>
		/// Built in field initializers, so both tables and their columns exist before the
		/// constructor adds them to Tables.
		/// </summary>
		protected ToolDataDataTable		_toolData = new ToolDataDataTable();
		protected FixedToolDataTable	_fixedTool = new FixedToolDataTable();

		internal ToolInfo()
		{
			DataSetName = "ToolInfo";
			Tables.Add(_toolData);
			Tables.Add(_fixedTool);
		}

		internal ToolDataDataTable ToolData
		{
			get { return _toolData; }
		}

		internal FixedToolDataTable FixedTool
		{
			get { return _fixedTool; }
		}

		// Value columns get defaults so a row missing an element still reads as a plain value
		protected static void AddColumn(DataTable table, String name, Type type, Object defaultValue)
		{
			DataColumn column = table.Columns.Add(name, type);
			// A null default leaves the column's DefaultValue as DBNull, which is what the string
			// columns get; a new row reads ImageIndex as -1 and Index as 0 until they are set.
			if (defaultValue != null)
			{
				column.DefaultValue = defaultValue;
			}
		}

		internal class ToolDataDataTable : DataTable
		{
			internal ToolDataDataTable() : base("ToolData")
			{
				AddColumn(this, "Title",			typeof(String),		null);
				AddColumn(this, "Command",			typeof(String),		null);
				AddColumn(this, "Arguments",		typeof(String),		null);
				AddColumn(this, "InitialDir",		typeof(String),		null);
				AddColumn(this, "Prompt",			typeof(Boolean),	false);
				AddColumn(this, "ImageIndex",		typeof(Int32),		-1);
				AddColumn(this, "ShowOnToolbar",	typeof(Boolean),	false);
				AddColumn(this, "Index",			typeof(Int32),		0);
			}

			internal ToolDataRow NewToolDataRow()
			{
				return (ToolDataRow)NewRow();
			}

			internal void AddToolDataRow(ToolDataRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// GetRowType and NewRowFromBuilder must name the same row class, or the cast in
			/// NewToolDataRow fails.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(ToolDataRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ToolDataRow(builder);
			}
		}

		internal class FixedToolDataTable : DataTable
		{
			internal FixedToolDataTable() : base("FixedTool")
			{
				AddColumn(this, "Title",			typeof(String),		null);
				AddColumn(this, "ImageIndex",		typeof(Int32),		-1);
				AddColumn(this, "ShowOnToolbar",	typeof(Boolean),	false);
				AddColumn(this, "Index",			typeof(Int32),		0);
			}

			internal FixedToolRow NewFixedToolRow()
			{
				return (FixedToolRow)NewRow();
			}

			/// <summary>
			/// The row must come from this table's NewFixedToolRow; Rows.Add throws for a row
			/// already in a table.
			/// </summary>
			internal void AddFixedToolRow(FixedToolRow row)
			{
				Rows.Add(row);
			}

			protected override Type GetRowType()
			{
				return typeof(FixedToolRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new FixedToolRow(builder);
			}
		}

		// A null string is stored as DBNull (the element is left out of the file) and reads back as null
		internal class ToolDataRow : DataRow
		{
			internal ToolDataRow(DataRowBuilder builder) : base(builder) { }

			internal String Title			{ get { return this["Title"] as String; }		set { this["Title"] = (Object)value ?? DBNull.Value; } }
			internal String Command			{ get { return this["Command"] as String; }		set { this["Command"] = (Object)value ?? DBNull.Value; } }
			internal String Arguments		{ get { return this["Arguments"] as String; }	set { this["Arguments"] = (Object)value ?? DBNull.Value; } }
			internal String InitialDir		{ get { return this["InitialDir"] as String; }	set { this["InitialDir"] = (Object)value ?? DBNull.Value; } }
			/// <summary>
			/// These getters unbox without a DBNull check, so their columns must hold a value; the
			/// column defaults give every new row one.
			/// </summary>
			internal Boolean Prompt			{ get { return (Boolean)this["Prompt"]; }		set { this["Prompt"] = value; } }
			internal Int32 ImageIndex		{ get { return (Int32)this["ImageIndex"]; }		set { this["ImageIndex"] = value; } }
			internal Boolean ShowOnToolbar	{ get { return (Boolean)this["ShowOnToolbar"]; }	set { this["ShowOnToolbar"] = value; } }
			internal Int32 Index			{ get { return (Int32)this["Index"]; }			set { this["Index"] = value; } }
		}

		internal class FixedToolRow : DataRow
		{
			internal FixedToolRow(DataRowBuilder builder) : base(builder) { }

			/// <summary>
			/// The same accessors as ToolDataRow, for the four columns the fixed tools keep.
			/// </summary>
			internal String Title			{ get { return this["Title"] as String; }		set { this["Title"] = (Object)value ?? DBNull.Value; } }
			internal Int32 ImageIndex		{ get { return (Int32)this["ImageIndex"]; }		set { this["ImageIndex"] = value; } }
			internal Boolean ShowOnToolbar	{ get { return (Boolean)this["ShowOnToolbar"]; }	set { this["ShowOnToolbar"] = value; } }
			internal Int32 Index			{ get { return (Int32)this["Index"]; }			set { this["Index"] = value; } }
		}
	}
}
