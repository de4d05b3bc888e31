/*
 * Turns a GridView's rows in edit mode into one cell, filled from a two-way bindable template,
 * when template editing is on. InitializeRow builds that cell and ExtractRowValues reads the
 * edited values back out of it, so both rely on the edit row having the template in Cells[0].
 * OnInit throws if template editing is enabled without a template.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TemplateGridView
{
	public class TemplateGridView : GridView
	{
		public TemplateGridView()
		{
		}
		bool _EnableTemplateEditing = false;
		public bool EnableTemplateEditing
		{
			get {return _EnableTemplateEditing;}
			set {_EnableTemplateEditing = value;}
		}

		IBindableTemplate _EditItemTemplate;
		[
			TemplateContainer(typeof(GridViewRow), BindingDirection.TwoWay),
			PersistenceMode(PersistenceMode.InnerProperty)
		]
		public IBindableTemplate EditItemTemplate
		{
			get {return _EditItemTemplate;}
			set {_EditItemTemplate = value;}
		}

		protected override void ExtractRowValues(IOrderedDictionary fieldValues, GridViewRow row, bool includeReadOnlyFields, bool includePrimaryKey)
		{
			if (_EnableTemplateEditing && (row.RowState & DataControlRowState.Edit) != 0)
			{
				// The edit row's only cell is Cells[0], built by InitializeRow, and
				// includeReadOnlyFields and includePrimaryKey are not applied on this path.
				IOrderedDictionary dictionary = _EditItemTemplate.ExtractValues(row.Cells[0]);
				foreach(string key in dictionary.Keys)
					fieldValues.Add(key, dictionary[key]);
			}
			else
				base.ExtractRowValues (fieldValues, row, includeReadOnlyFields, includePrimaryKey);
		}

		protected override void InitializeRow(GridViewRow row, DataControlField[] fields)
		{
			DataControlRowState rs = row.RowState & DataControlRowState.Edit;
			if (row.RowType == DataControlRowType.DataRow && rs != 0 && _EnableTemplateEditing)
			{
				row.Cells.Clear();
				TableCell cell = new TableCell();
				// Spanning fields.Length columns keeps the single cell as wide as a normal row, so
				// 4 fields give a ColumnSpan of 4.
				cell.ColumnSpan = fields.Length;
				_EditItemTemplate.InstantiateIn(cell);
				row.Cells.Add(cell);
			}
			else
				base.InitializeRow (row, fields);
		}

		protected override void OnInit(EventArgs e)
		{
			if (_EnableTemplateEditing && _EditItemTemplate == null)
				throw new Exception("You have to enter EditItemTemplate to use TemplateEditing!");
			base.OnInit (e);
		}
	}
}
