/*
 * Declares the disposable store of plug pictures. Pictures are read by model or by year model,
 * inserted with optional model and year-model ids, and their bindings are deleted.
 */
using System;
using System.Collections.Generic;

namespace RegLinkBase.Providers.Interfaces
{
    /// <summary>
    /// Provides access to picture data
    /// </summary>
    public interface IPictureDataProvider : IDisposable
    {
        void DeletePlugPictureBindings(plug_picture pic);
        List<plug_picture> GetPlugPicturesByModel(int modelId);
        List<plug_picture> GetPlugPicturesByYear(int yearModelId);
        void InsertPlugPictures(plug_picture insertedPic, int? modelId, int? yearModelId);
        int NumberTimesPicExists(plug_picture picture);
        bool PlugPicturesByYearExists(int yearModelId);
    }
}
