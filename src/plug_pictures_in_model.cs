/*
 * Maps one link row that joins a model_id to a plug picture, with the two ids together forming the
 * primary key. The plug_picture reference and the plug_picture_id key are kept in step, and the
 * row is moved into or out of its parent's plug_pictures_in_models set as the reference changes.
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

	/// <summary>
	/// With no Name given, LINQ to SQL uses the class name as the table name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	public class plug_pictures_in_model : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _model_id;
		
		private int _plug_picture_id;
		
		private EntityRef<plug_picture> _plug_picture;

		public plug_pictures_in_model()
		{
			this._plug_picture = default(EntityRef<plug_picture>);
		}

		/// <summary>
		/// model_id has no reference property here, so unlike plug_picture_id it can be set at any
		/// time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_model_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int model_id
		{
			get
			{
				return this._model_id;
			}
			set
			{
				if ((this._model_id != value))
				{
					this.SendPropertyChanging();
					this._model_id = value;
					this.SendPropertyChanged("model_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plug_picture_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int plug_picture_id
		{
			get
			{
				return this._plug_picture_id;
			}
			set
			{
				if ((this._plug_picture_id != value))
				{
					if (this._plug_picture.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._plug_picture_id = value;
					this.SendPropertyChanged("plug_picture_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="plug_picture_plug_pictures_in_model", Storage="_plug_picture", ThisKey="plug_picture_id", OtherKey="plug_picture_id", IsForeignKey=true)]
		public plug_picture plug_picture
		{
			get
			{
				return this._plug_picture.Entity;
			}
			set
			{
				plug_picture previousValue = this._plug_picture.Entity;
				if (((previousValue != value) 
							|| (this._plug_picture.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. The parent's detach callback
						// then sets this property to null, and that nested call finds the old and
						// new values both null with the reference already assigned, so it does
						// nothing.
						this._plug_picture.Entity = null;
						previousValue.plug_pictures_in_models.Remove(this);
					}
					this._plug_picture.Entity = value;
					if ((value != null))
					{
						// Entity is already set to value, so the parent's attach callback finds
						// the same parent and changes nothing. The key is then copied: a parent
						// whose id is 7 gives 7.
						value.plug_pictures_in_models.Add(this);
						this._plug_picture_id = value.plug_picture_id;
					}
					else
					{
						this._plug_picture_id = default(int);
					}
					this.SendPropertyChanged("plug_picture");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
	}

}
