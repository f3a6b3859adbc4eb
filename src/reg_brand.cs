/*
 * Maps one row of the reg_brand table, whose name comes from the class because the TableAttribute
 * gives none, holding a brand's name, a short code and a group of nullable integer positions and
 * lengths. Each setter ignores a value equal to the current one; otherwise it calls its partial
 * hook, raises PropertyChanging, stores the value, then raises PropertyChanged and the after-hook.
 * model_code_Pos is the only member not mapped to a column and derives from model_pos. The
 * vin_engines_brands set holds rows keyed by this brand_id, and its callbacks point each row's
 * reg_brand back here.
 */
namespace RegLinkBase.Providers
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute()]
	public partial class reg_brand : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A shared args object with an empty property name, reused for every changing
		/// notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _brand_id;
		
		private string _brand_name;
		
		private string _brand_code;
		
		private System.Nullable<bool> _use_vin;
		
		private System.Nullable<int> _model_pos;
		
		private System.Nullable<int> _model_code_length;
		
		private System.Nullable<int> _year_pos;
		
		private System.Nullable<int> _engine_pos;
		
		private System.Nullable<int> _engine_length;
		
		private System.Nullable<int> _serial_pos;
		
		private System.Nullable<int> _serial_length;
		
		private System.Nullable<int> _engine_mapping_type;
		
		private EntitySet<vin_engines_brand> _vin_engines_brands;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onbrand_idChanging(int value);
    partial void Onbrand_idChanged();
    partial void Onbrand_nameChanging(string value);
    partial void Onbrand_nameChanged();
    partial void Onbrand_codeChanging(string value);
    partial void Onbrand_codeChanged();
    partial void Onuse_vinChanging(System.Nullable<bool> value);
    partial void Onuse_vinChanged();
    partial void Onmodel_posChanging(System.Nullable<int> value);
    partial void Onmodel_posChanged();
    partial void Onmodel_code_lengthChanging(System.Nullable<int> value);
    partial void Onmodel_code_lengthChanged();
    partial void Onyear_posChanging(System.Nullable<int> value);
    partial void Onyear_posChanged();
    partial void Onengine_posChanging(System.Nullable<int> value);
    partial void Onengine_posChanged();
    partial void Onengine_lengthChanging(System.Nullable<int> value);
    partial void Onengine_lengthChanged();
    partial void Onserial_posChanging(System.Nullable<int> value);
    partial void Onserial_posChanged();
    partial void Onserial_lengthChanging(System.Nullable<int> value);
    partial void Onserial_lengthChanged();
    partial void Onengine_mapping_typeChanging(System.Nullable<int> value);
    partial void Onengine_mapping_typeChanged();
    #endregion
		
		/// <summary>
		/// The collection and its callbacks exist before OnCreated runs, so a hook can already use
		/// vin_engines_brands.
		/// </summary>
		public reg_brand()
		{
			this._vin_engines_brands = new EntitySet<vin_engines_brand>(new Action<vin_engines_brand>(this.attach_vin_engines_brands), new Action<vin_engines_brand>(this.detach_vin_engines_brands));
			OnCreated();
		}
		
		/// <summary>
		/// A primary key without IsDbGenerated, so the caller must supply brand_id before insert;
		/// nothing is read back from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int brand_id
		{
			get
			{
				return this._brand_id;
			}
			// As the parent end of the reg_brand_vin_engines_brand association, this setter has no
			// ForeignKeyReferenceAlreadyHasValueException guard, unlike the key setters in model
			// and support_info.
			set
			{
				if ((this._brand_id != value))
				{
					this.Onbrand_idChanging(value);
					this.SendPropertyChanging();
					this._brand_id = value;
					this.SendPropertyChanged("brand_id");
					this.Onbrand_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_name", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
		public string brand_name
		{
			get
			{
				return this._brand_name;
			}
			set
			{
				if ((this._brand_name != value))
				{
					this.Onbrand_nameChanging(value);
					this.SendPropertyChanging();
					this._brand_name = value;
					this.SendPropertyChanged("brand_name");
					this.Onbrand_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brand_code", DbType="NVarChar(2)")]
		public string brand_code
		{
			get
			{
				return this._brand_code;
			}
			set
			{
				if ((this._brand_code != value))
				{
					this.Onbrand_codeChanging(value);
					this.SendPropertyChanging();
					this._brand_code = value;
					this.SendPropertyChanged("brand_code");
					this.Onbrand_codeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_use_vin", DbType="Bit")]
		public System.Nullable<bool> use_vin
		{
			get
			{
				return this._use_vin;
			}
			set
			{
				// The lifted != treats null and null as equal, so setting null over null raises no
				// events, while going from null to false does.
				if ((this._use_vin != value))
				{
					this.Onuse_vinChanging(value);
					this.SendPropertyChanging();
					this._use_vin = value;
					this.SendPropertyChanged("use_vin");
					this.Onuse_vinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_pos", DbType="Int")]
		public System.Nullable<int> model_pos
		{
			get
			{
				return this._model_pos;
			}
			set
			{
				if ((this._model_pos != value))
				{
					this.Onmodel_posChanging(value);
					this.SendPropertyChanging();
					this._model_pos = value;
					this.SendPropertyChanged("model_pos");
					this.Onmodel_posChanged();
				}
			}
		}

        /// <summary>
        /// Not a mapped column, so it is never loaded or saved, and using it inside a query that
        /// LINQ to SQL translates to SQL fails with NotSupportedException. It returns model_pos
        /// minus one, so a stored 4 gives 3; reading it while model_pos is null throws
        /// InvalidOperationException from Nullable.Value.
        /// </summary>
        public int model_code_Pos
        {
            get { return (int)model_pos.Value - 1;}
        }
		
		/// <summary>
		/// No range check is made on this or the other position and length columns: any int,
		/// including zero or a negative, is accepted and stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_code_length", DbType="Int")]
		public System.Nullable<int> model_code_length
		{
			get
			{
				return this._model_code_length;
			}
			set
			{
				if ((this._model_code_length != value))
				{
					this.Onmodel_code_lengthChanging(value);
					this.SendPropertyChanging();
					this._model_code_length = value;
					this.SendPropertyChanged("model_code_length");
					this.Onmodel_code_lengthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year_pos", DbType="Int")]
		public System.Nullable<int> year_pos
		{
			get
			{
				return this._year_pos;
			}
			set
			{
				if ((this._year_pos != value))
				{
					this.Onyear_posChanging(value);
					this.SendPropertyChanging();
					this._year_pos = value;
					this.SendPropertyChanged("year_pos");
					this.Onyear_posChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_pos", DbType="Int")]
		public System.Nullable<int> engine_pos
		{
			get
			{
				return this._engine_pos;
			}
			set
			{
				if ((this._engine_pos != value))
				{
					this.Onengine_posChanging(value);
					this.SendPropertyChanging();
					this._engine_pos = value;
					this.SendPropertyChanged("engine_pos");
					this.Onengine_posChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_length", DbType="Int")]
		public System.Nullable<int> engine_length
		{
			get
			{
				return this._engine_length;
			}
			set
			{
				if ((this._engine_length != value))
				{
					this.Onengine_lengthChanging(value);
					this.SendPropertyChanging();
					this._engine_length = value;
					this.SendPropertyChanged("engine_length");
					this.Onengine_lengthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serial_pos", DbType="Int")]
		public System.Nullable<int> serial_pos
		{
			get
			{
				return this._serial_pos;
			}
			set
			{
				if ((this._serial_pos != value))
				{
					this.Onserial_posChanging(value);
					this.SendPropertyChanging();
					this._serial_pos = value;
					this.SendPropertyChanged("serial_pos");
					this.Onserial_posChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serial_length", DbType="Int")]
		public System.Nullable<int> serial_length
		{
			get
			{
				return this._serial_length;
			}
			set
			{
				if ((this._serial_length != value))
				{
					this.Onserial_lengthChanging(value);
					this.SendPropertyChanging();
					this._serial_length = value;
					this.SendPropertyChanged("serial_length");
					this.Onserial_lengthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_engine_mapping_type", DbType="Int")]
		public System.Nullable<int> engine_mapping_type
		{
			get
			{
				return this._engine_mapping_type;
			}
			set
			{
				if ((this._engine_mapping_type != value))
				{
					this.Onengine_mapping_typeChanging(value);
					this.SendPropertyChanging();
					this._engine_mapping_type = value;
					this.SendPropertyChanged("engine_mapping_type");
					this.Onengine_mapping_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// Parent end of the association: both keys are brand_id and IsForeignKey is absent, so
		/// rows in vin_engines_brands carry the key. Assign replaces the set's contents with the
		/// given items, firing the detach and attach callbacks for the entries removed and added.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="reg_brand_vin_engines_brand", Storage="_vin_engines_brands", ThisKey="brand_id", OtherKey="brand_id")]
		public EntitySet<vin_engines_brand> vin_engines_brands
		{
			get
			{
				return this._vin_engines_brands;
			}
			set
			{
				this._vin_engines_brands.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes so a DataContext tracking this entity can copy its
		/// original values; the shared empty-name args do not say which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to vin_engines_brands: the change is noted on this object
		/// first, then the item's reg_brand is pointed here so both ends agree.
		/// </summary>
		private void attach_vin_engines_brands(vin_engines_brand entity)
		{
			this.SendPropertyChanging();
			entity.reg_brand = this;
		}
		
		/// <summary>
		/// Runs on removal and clears the item's back reference to this brand.
		/// </summary>
		private void detach_vin_engines_brands(vin_engines_brand entity)
		{
			this.SendPropertyChanging();
			entity.reg_brand = null;
		}
	}
}
