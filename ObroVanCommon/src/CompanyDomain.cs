/*
 * Names three company domains with fixed codes 1 to 3; zero, the default, is unnamed.
 */
namespace ObroVan.Common
{
    public enum CompanyDomain
    {
		Assets = 1,
		Gold = 2,
		Retails = 3
	}
}
