/*
 * Maps one link row that joins a year_model to a plug_picture, keyed by both ids together. Each id
 * has a matching reference property, and the two pairs are handled the same way. The key setter
 * refuses a change once its reference is loaded or assigned, and the reference setter moves the
 * row between parent collections and copies the parent's key. The two pairs share no state, so
 * either side can be assigned first.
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
	public class plug_pictures_in_year_model : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _year_model_id;
		
		private int _plug_picture_id;
		
		private EntityRef<year_model> _year_model;
		
		private EntityRef<plug_picture> _plug_picture;

		public plug_pictures_in_year_model()
		{
			// Both references start empty and not loaded. The first assignment to either, even of
			// null, marks it assigned and locks its key setter.
			this._year_model = default(EntityRef<year_model>);
			this._plug_picture = default(EntityRef<plug_picture>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year_model_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int year_model_id
		{
			get
			{
				return this._year_model_id;
			}
			set
			{
				if ((this._year_model_id != value))
				{
					// With a year_model loaded or assigned, the key can only change through that
					// property, which keeps the id and the reference naming the same row.
					if (this._year_model.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._year_model_id = value;
					this.SendPropertyChanged("year_model_id");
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="year_model_plug_pictures_in_year_model", Storage="_year_model", ThisKey="year_model_id", OtherKey="year_model_id", IsForeignKey=true)]
		public year_model year_model
		{
			get
			{
				return this._year_model.Entity;
			}
			set
			{
				year_model previousValue = this._year_model.Entity;
				// Assigning the same year_model again once it is loaded does nothing and raises no
				// events.
				if (((previousValue != value) 
							|| (this._year_model.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._year_model.Entity = null;
						previousValue.plug_pictures_in_year_models.Remove(this);
					}
					this._year_model.Entity = value;
					if ((value != null))
					{
						// The row is added only after the reference is set, so any callback on the
						// year_model side that writes this property back finds the same value. The
						// key then follows: a year_model_id of 12 gives 12, and null gives 0.
						value.plug_pictures_in_year_models.Add(this);
						this._year_model_id = value.year_model_id;
					}
					else
					{
						this._year_model_id = default(int);
					}
					this.SendPropertyChanged("year_model");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="plug_picture_plug_pictures_in_year_model", Storage="_plug_picture", ThisKey="plug_picture_id", OtherKey="plug_picture_id", IsForeignKey=true)]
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
						// Same order as for year_model: the plug_picture detach callback sets this
						// property to null, finds the reference already null and returns without
						// acting.
						this._plug_picture.Entity = null;
						previousValue.plug_pictures_in_year_models.Remove(this);
					}
					this._plug_picture.Entity = value;
					if ((value != null))
					{
						value.plug_pictures_in_year_models.Add(this);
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
