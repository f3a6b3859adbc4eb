/*
 * Reads and maintains plug pictures and their bindings to models and year models. Queries run on
 * the inherited shared context. Counting, inserting and deleting instead each open a new
 * RegLinkBaseDataContext through its parameterless constructor and dispose it before returning, so
 * those changes do not pass through the shared context. A picture bound to a year model is listed
 * by year, not by model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using RegLinkBase.Providers.Abstract;
using RegLinkBase.Providers.Interfaces;

/// <summary>
/// Implementation of data provider for pictures
/// </summary>
namespace RegLinkBase.Providers
{
	public class PictureDataProvider : CommonDataProvider, IPictureDataProvider, IDisposable
	{
		public PictureDataProvider(IDbConnection connection) : base(connection) { }

		#region IPictureDataProvider Members

		public bool PlugPicturesByYearExists(Int32 yearModelId)
		{
			// True when at least one year-model binding row exists for the id; Any can stop at the
			// first match.
			return _provider.plug_pictures_in_year_models.Where(y => y.year_model_id == yearModelId).Any();
		}

		public List<plug_picture> GetPlugPicturesByYear(Int32 yearModelId)
		{
			// Joins the year-model binding rows to the pictures and sorts by sort_order, so a
			// picture appears once for each matching binding row.
			return (from y in _provider.plug_pictures_in_year_models
							 join p in _provider.plug_pictures on y.plug_picture_id equals p.plug_picture_id
							 where y.year_model_id == yearModelId
							 orderby p.sort_order
							 select p).ToList();
		}

		public List<plug_picture> GetPlugPicturesByModel(Int32 modelId)
		{
			var queryResults = (from m in _provider.plug_pictures_in_models
							join p in _provider.plug_pictures on m.plug_picture_id equals p.plug_picture_id
							where m.model_id == modelId
							orderby p.sort_order
							select p);

			// Drops every picture that has a binding to any year model, not only to this model's
			// years; e.g. a picture bound to model 5 and also to year model 12 is left out of the
			// result for model 5.
			var picturesWithoutYearModel = from p in queryResults
						 where (from y in _provider.plug_pictures_in_year_models
								where y.plug_picture_id == p.plug_picture_id
								select y).Any() ==
							  false
						 select p;

			return picturesWithoutYearModel.ToList();
		}

		public int NumberTimesPicExists(plug_picture picture)
		{
			using (RegLinkBaseDataContext reg = new RegLinkBaseDataContext())
			{
				// Matches on name only, so a stored row with the same name as the passed picture,
				// including that picture itself, adds to the count.
				var query = from p in reg.plug_pictures
						  where p.plug_picture_name == picture.plug_picture_name
						  select p.plug_picture_name;

				return query.Count();
			}
		}

		public void InsertPlugPictures(plug_picture insertedPic, Int32? modelId, Int32? yearModelId)
		{
			using (RegLinkBaseDataContext reg = new RegLinkBaseDataContext())
			{
				// The year model wins when both ids are given, and when both are null nothing is
				// written; the binding stores whatever id insertedPic currently holds.
				if (yearModelId != null)
				{
					plug_pictures_in_year_model pictureInfo = new plug_pictures_in_year_model();
					pictureInfo.plug_picture_id = insertedPic.plug_picture_id;
					pictureInfo.year_model_id = yearModelId.Value;

					reg.plug_pictures_in_year_models.InsertOnSubmit(pictureInfo);
					reg.SubmitChanges();
				}
				else if (modelId != null)
				{
					plug_pictures_in_model pictureInfo = new plug_pictures_in_model();
					pictureInfo.plug_picture_id = insertedPic.plug_picture_id;
					pictureInfo.model_id = modelId.Value;

					reg.plug_pictures_in_models.InsertOnSubmit(pictureInfo);
					reg.SubmitChanges();
				}
			}
		}

		public void DeletePlugPictureBindings(plug_picture pic)
		{
			using (RegLinkBaseDataContext reg = new RegLinkBaseDataContext())
			{
				// Remove any bindings first
				var existingYearModelPics = from y in reg.plug_pictures_in_year_models
									   where y.plug_picture_id == pic.plug_picture_id
									   select y;

				if (existingYearModelPics.Any())
				{
					reg.plug_pictures_in_year_models.DeleteAllOnSubmit(existingYearModelPics);
				}

				var existingModelPics = from m in reg.plug_pictures_in_models
								    where m.plug_picture_id == pic.plug_picture_id
								    select m;

				if (existingModelPics.Any())
				{
					reg.plug_pictures_in_models.DeleteAllOnSubmit(existingModelPics);
				}

				// Both link tables are cleared in one SubmitChanges call, while the plug_picture
				// row itself stays in place.
				reg.SubmitChanges();
			}
		}
		#endregion
	}
}
