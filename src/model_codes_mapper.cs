/*
 * Maps rows of a table named after the class to LINQ to SQL objects, each holding an input and
 * output string at a position and belonging to one model_code. The model_code_id column and the
 * model_code association describe the same link. Once the association is loaded or assigned, the
 * key can only change through model_code, whose setter updates both sides of the relation and the
 * key together. Scalar setters skip unchanged values and raise PropertyChanging before and
 * PropertyChanged after each write.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class model_codes_mapper : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _model_code_id;
		
		private int _position;
		
		private string _input;
		
		private string _output;
		
		private EntityRef<model_code> _model_code;
		
		public model_codes_mapper()
		{
			// Starts with no parent loaded or assigned, which leaves the model_code_id setter free
			// to set the key directly.
			this._model_code = default(EntityRef<model_code>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
          this.SendPropertyChanging();
					this._id = value;
          this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_code_id", DbType="Int NOT NULL")]
		public int model_code_id
		{
			get
			{
				return this._model_code_id;
			}
			set
			{
				if ((this._model_code_id != value))
				{
					// Changing the key while a parent is held would let the key and the held
					// model_code disagree, so that case throws instead.
					if (this._model_code.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          this.SendPropertyChanging();
					this._model_code_id = value;
          this.SendPropertyChanged("model_code_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_position", DbType="Int NOT NULL")]
		public int position
		{
			get
			{
				return this._position;
			}
			set
			{
				if ((this._position != value))
				{
          this.SendPropertyChanging();
					this._position = value;
          this.SendPropertyChanged("position");
				}
			}
		}
		
		/// <summary>
		/// Input and output lengths are not checked here; the mapping only declares the column size
		/// and that the value is required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_input", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string input
		{
			get
			{
				return this._input;
			}
			set
			{
				if ((this._input != value))
				{
          this.SendPropertyChanging();
					this._input = value;
          this.SendPropertyChanged("input");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_output", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string output
		{
			get
			{
				return this._output;
			}
			set
			{
				if ((this._output != value))
				{
          this.SendPropertyChanging();
					this._output = value;
          this.SendPropertyChanged("output");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="model_code_model_codes_mapper", Storage="_model_code", ThisKey="model_code_id", OtherKey="model_code_id", IsForeignKey=true)]
		public model_code model_code
		{
			get
			{
				return this._model_code.Entity;
			}
			set
			{
				model_code previousValue = this._model_code.Entity;
				// The second test makes the first assignment run even when it matches the current
				// unset value, for example null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._model_code.HasLoadedOrAssignedValue == false)))
				{
          this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so the link is already gone while Remove runs.
						this._model_code.Entity = null;
						previousValue.model_codes_mappers.Remove(this);
					}
					this._model_code.Entity = value;
					if ((value != null))
					{
						value.model_codes_mappers.Add(this);
						// The key is written to the field directly, bypassing the model_code_id
						// setter and its guard. For example, assigning a model_code whose id is 7
						// sets model_code_id to 7 without a separate model_code_id change event.
						this._model_code_id = value.model_code_id;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._model_code_id = default(int);
					}
          this.SendPropertyChanged("model_code");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
