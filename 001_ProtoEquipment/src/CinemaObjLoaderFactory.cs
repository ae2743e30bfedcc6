using System.Collections.Generic;
using CinemaDirector;

/// <summary>
/// Makes the loaders that CinemaChecker sets up for a cutscene's prefab and effect elements, and
/// keeps them until ReleaseAll (called when the start-game instance scene is entered) lets them go.
/// </summary>
public class CinemaObjLoaderFactory
{
    private static CinemaObjLoaderFactory mInstance;

    public static CinemaObjLoaderFactory instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new CinemaObjLoaderFactory();
            }
            return mInstance;
        }
    }

    private readonly List<CinemaObjLoader> mLoaders = new List<CinemaObjLoader>();

    public CinemaObjLoader CreateCinemaObjLoader(Cutscene cutscene, CutSceneStructElementData element)
    {
        CinemaObjLoader loader = new CinemaObjLoader();
        mLoaders.Add(loader);
        return loader;
    }

    public void ReleaseAll()
    {
        mLoaders.Clear();
    }
}
