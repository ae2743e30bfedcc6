/// <summary>
/// Event point handed to CinemaManager.Execute and reported to the server (C0661) when the movie
/// ends. 0 is the plain default; the instance success movie reports its own point.
/// </summary>
public enum EMovieCommand
{
    SuccessCinematic = 1,
}
