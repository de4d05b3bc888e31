/*
 * Holds one shared in-memory people table, built on the first Select and edited in place by
 * Update.
 */
using System.Data;

public class People
{
	static DataTable table;

	public DataTable Select()
	{
		if (table == null)
		{
			table = new DataTable();
			table.Columns.Add("Id", typeof(int));
			// The Id key is what lets Rows.Find in Update locate rows.
			table.PrimaryKey = new[] { table.Columns[0] };
			table.Columns.Add("Name");
			table.Columns.Add("City");
			table.Rows.Add(1, "Ann", "Oslo");
			table.Rows.Add(2, "Bob", "Rome");
		}
		return table;
	}

	public void Update(int Id, string Name, string City)
	{
		// Needs an earlier Select to create the table.
		DataRow row = table.Rows.Find(Id);
		row["Name"] = Name;
		row["City"] = City;
	}
}
