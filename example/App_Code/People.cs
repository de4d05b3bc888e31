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
			table.Columns.Add("Name");
			table.Columns.Add("City");
			table.Rows.Add(1, "Ann", "Oslo");
			table.Rows.Add(2, "Bob", "Rome");
		}
		return table;
	}

	public void Update(int Id, string Name, string City)
	{
		DataRow row = table.Select("Id = " + Id)[0];
		row["Name"] = Name;
		row["City"] = City;
	}
}
