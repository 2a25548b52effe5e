using System.Linq;
using DataAccess.Entities;
using FunctionsManager.Functions;
using MethodicPublicator.Menu;
using Xunit;

public class MPUserMenuTests
{
    private static readonly string[] Publication = { "ReagentSeries", "MethodicPublication", "SpecialMethodicList" };

    static MPUserMenuTests()
    {
        foreach (string name in new[] { "Users", "MethodicPublication", "SpecialMethodicList", "ReagentSeries", "Settings" })
            FunctionManager.Register(new VisualFunction(name, name, null, typeof(object), () => null));
    }

    private static string[][] MenuFor(int rights)
    {
        return MPUserMenu.createDefaultMenuForUser(new User { Rights = rights }).Groups
            .Select(g => g.SubGroups.SelectMany(s => s.Items).Select(i => i.MenuFunction.SystemName).ToArray()).ToArray();
    }

    [Fact]
    public void AdministratorGetsPublicationAndAdministration()
    {
        Assert.Equal(new[] { Publication, new[] { "Users", "Settings" } }, MenuFor(1));
    }

    [Fact]
    public void OtherRightsGetPublicationAlone()
    {
        Assert.Equal(new[] { Publication }, MenuFor(0));
    }
}
