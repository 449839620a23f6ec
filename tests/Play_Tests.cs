using UnityEngine;
using Xunit;

public class Play_Tests : Game_Test
{
    [Fact]
    public void Level_1_Is_Won_By_Shooting_Its_Goal_Items()
    {
        Play_Level(1);
        int int_Hits = Level().ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit;
        for (int int_Shot = 0; int_Shot < int_Hits; int_Shot++) Shoot(Is_Goal);
        Run("wait 1");
        string str_Screen = Show();
        Assert.Contains("LEVEL 001 COMPLETED", str_Screen);
        Assert.Contains("[audio] Celebration", Output());
    }
}
