/*
 * Maps rows of the engines table to objects for LINQ to SQL, with an identity key and two
 * one-to-many collections of vin_engines_brand and vin_engines_model children. Each scalar setter
 * does nothing when the value is unchanged. Otherwise it raises PropertyChanging, writes the
 * field, then raises PropertyChanged, so listeners hear of the change both before and after the
 * write. The two collections call back into the attach and detach methods, which point each added
 * child at this engine and clear that link when a child is removed.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="engines")]
	public class engine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with no property name serves every PropertyChanging notification of
		/// every engine, so no event-args object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _engine_id;
		
		private string _name;
		
		private string _new_name;
		
		private EntitySet<vin_engines_brand> _vin_engines_brands;
		
		private EntitySet<vin_engines_model> _vin_engines_models;
		
		public engine()
		{
			// These callbacks run as children enter or leave the set, keeping each child's engine
			// reference in step with the collection that holds it.
			this._vin_engines_brands = new EntitySet<vin_engines_brand>(new Action<vin_engines_brand>(this.attach_vin_engines_brands), new Action<vin_engines_brand>(this.detach_vin_engines_brands));
			this._vin_engines_models = new EntitySet<vin_engines_model>(new Action<vin_engines_model>(this.attach_vin_engines_models), new Action<vin_engines_model>(this.detach_vin_engines_models));
		}
		
		/// <summary>
		/// The database generates this value on insert and AutoSync copies it back, so a new engine
		/// reads 0 here until it has been inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_id", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert)]
		public int engine_id
		{
			get
			{
				return this._engine_id;
			}
			set
			{
				if ((this._engine_id != value))
				{
          // Notifying before the field changes lets a listener record the old value; reversing the
          // order would hand it the new one instead.
          this.SendPropertyChanging();
					this._engine_id = value;
          this.SendPropertyChanged("engine_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
          this.SendPropertyChanging();
					this._name = value;
          this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_name", DbType="NVarChar(15)")]
		public string new_name
		{
			get
			{
				return this._new_name;
			}
			set
			{
				if ((this._new_name != value))
				{
          this.SendPropertyChanging();
					this._new_name = value;
          this.SendPropertyChanged("new_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="engine_vin_engines_brand", Storage="_vin_engines_brands", ThisKey="engine_id", OtherKey="engine_id")]
		public EntitySet<vin_engines_brand> vin_engines_brands
		{
			get
			{
				return this._vin_engines_brands;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping in the
				// given object, so the attach and detach callbacks registered in the constructor
				// stay in effect.
				this._vin_engines_brands.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="engine_vin_engines_model", Storage="_vin_engines_models", ThisKey="engine_id", OtherKey="engine_id")]
		public EntitySet<vin_engines_model> vin_engines_models
		{
			get
			{
				return this._vin_engines_models;
			}
			set
			{
				this._vin_engines_models.Assign(value);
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
		
		private void attach_vin_engines_brands(vin_engines_brand entity)
		{
      // Adding a child counts as a change to this engine, so listeners hear of it before the
      // child's back reference is set.
      this.SendPropertyChanging();
			entity.engine = this;
		}
		
		private void detach_vin_engines_brands(vin_engines_brand entity)
		{
      this.SendPropertyChanging();
			entity.engine = null;
		}
		
		private void attach_vin_engines_models(vin_engines_model entity)
		{
      this.SendPropertyChanging();
			entity.engine = this;
		}
		
		private void detach_vin_engines_models(vin_engines_model entity)
		{
      this.SendPropertyChanging();
			entity.engine = null;
		}
	}
}
