/// <summary>
/// selectedId of a C1820 city fight panel request sent without a city chosen: the server then
/// picks the city to show (the one open for sign-up).
/// </summary>
public enum CityFightRecomState
{
    SignUp = 0,
}
