/*
 * Defines the string keys that identify task and achievement kinds, and builds the two achievement
 * sets as Archie objects wrapping lists of GameArchie. getListArchie_Daily yields four daily tasks
 * and getListArchie the long-term ladder. Each entry comes from a private builder that passes a
 * category, Vietnamese and English texts with the count inserted, a task key from the constants, a
 * target, a reward string and a further integer. Reward strings use an amount_KIND form such as
 * 500_GOLD or 50_DIAMOND, the same form VQMM splits on '_'. Each call builds a new list of new
 * GameArchie objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class TASKDEFINE
{
    /// <summary>
    /// Keys for the four daily tasks, used both as the keys of REWARD_DAILY and as the task key the
    /// daily builders pass.
    /// </summary>
    public const string DAY_BUY_ITEM_IN_SHOP = "DAY_BUY_ITEM_IN_SHOP";
    public const string DAY_USE_5_ITEM_SUPPORT = "DAY_USE_5_ITEM_SUPPORT";
    public const string DAY_PLAY_10_MATCH = "DAY_PLAY_10_MATCH";
    public const string DAY_COLLECT_100_GOLD = "DAY_COLLECT_100_GOLD";



    /// <summary>
    /// Keys for the long-term task kinds; several ladder entries share one key and differ only in
    /// target and reward, e.g. KILL_ENEMY at 5, 50, 200 and 800.
    /// </summary>
    public const string BUY_ITEM = "BUY_ITEM";
    public const string USE_ITEM_SUPPORT = "USE_ITEM_SUPPORT";
    /// <summary>
    /// Holds the string PLAY_MATCH, the same value as the PLAY_MATCH constant below, so both names
    /// give one key.
    /// </summary>
    public const string PLAY_10_MATCH = "PLAY_MATCH";
    public const string COLLECT_GOLD = "COLLECT_GOLD";
    public const string COMPLETE_MATCH = "COMPLETE_MATCH";
    public const string COMPLETE_MATCH_3_STAR = "COMPLETE_MATCH_3_STAR";
    public const string TRIAL_TIME = "TRIAL_TIME";
    public const string USE_SKILL = "USE_SKILL";
    public const string KILL_ENEMY = "KILL_ENEMY";
    public const string KILL_BOSS = "KILL_BOSS";
    public const string KILL_TOWER = "KILL_TOWER";
    public const string SHARE = "SHARE";
    public const string INVITE = "INVITE";
    public const string COLLECT_DIAMOND = "COLLECT_DIAMOND";
    public const string COLLECT_ITEM_SUPPORT = "COLLECT_ITEM_SUPPORT";
    public const string COLLECT_POWERUP = "COLLECT_POWERUP";
    public const string CARD_HERO = "CARD_HERO";
    public const string COLLECT_PET = "COLLECT_PET";
    public const string COLLECT_HERO = "COLLECT_HERO";
    public const string COLLECT_SKILL = "COLLECT_SKILL";
    public const string COLLECT_TYPE_BOOM = "COLLECT_TYPE_BOOM";
    public const string PASS_MATCH = "PASS_MATCH";
    public const string PLAY_MATCH = "PLAY_MATCH";
    public const string WATCH_VIDEO = "WATCH_VIDEO";
    public const string COLLECT_EFFECT_BOOM = "COLLECT_EFFECT_BOOM";
    public const string LOSE = "LOSE";
    public const string WIN = "WIN";

    /// <summary>
    /// Daily reward per daily key in amount_KIND form; the values match the reward strings the
    /// daily builders pass, e.g. DAY_PLAY_10_MATCH gives 500_GOLD.
    /// </summary>
    public static Dictionary<string, string> REWARD_DAILY = new Dictionary<string, string>()
    {
        { DAY_BUY_ITEM_IN_SHOP, "100_GOLD"},
        { DAY_USE_5_ITEM_SUPPORT, "150_GOLD"},
        { DAY_PLAY_10_MATCH, "500_GOLD"},
        { DAY_COLLECT_100_GOLD, "100_GOLD"},
    };
    /// <summary>
    /// Builds the daily set in a fixed order: buy in shop, use support items, play, collect gold.
    /// The arguments only shape the display text, since each daily builder passes its own literal
    /// target.
    /// </summary>
    public static Archie getListArchie_Daily()
    {
        List<GameArchie> archies = new List<GameArchie>();
        archies.Add(buy1ItemInShop(1));
        archies.Add(use5ItemSupport(5));
        archies.Add(play10Match(10));
        archies.Add(collect100Gold(100));
        return new Archie(archies);
    }
    /// <summary>
    /// Builds the long-term ladder, with entries grouped by task key and each group ordered by
    /// rising target. The order of the Add calls is the order of the resulting list.
    /// </summary>
    public static Archie getListArchie()
    {
        List<GameArchie> archies = new List<GameArchie>();
        //complete match
        archies.Add(Complete20Level(20));
        archies.Add(Complete50Level(50));
        archies.Add(Complete100Level(100));

        //complete match 3 star
        archies.Add(Complete20Level3Star(20));
        archies.Add(Complete50Level3Star(50));
        archies.Add(Complete100Level3Star(100));


        //use skill
        archies.Add(UseSkill200(200));

        //kill enemy
        archies.Add(Kill5Enemy(5));
        archies.Add(Kill50Enemy(50));
        archies.Add(Kill200Enemy(200));
        archies.Add(Kill800Enemy(800));

        //kill boss
        archies.Add(Kill5Boss(5));
        archies.Add(Kill20Boss(20));
        archies.Add(Kill80Boss(80));

        //share
        archies.Add(ShareFacebook50(50));
        archies.Add(ShareFacebook150(150));
        archies.Add(ShareFacebook500(500));

        //Collect gold
        archies.Add(CollectGold1000(1000));
        archies.Add(CollectGold10000(10000));
        archies.Add(CollectGold100000(100000));

        //Collect diamond
        archies.Add(CollectDiamond1000(1000));
        archies.Add(CollectDiamond10000(10000));
        archies.Add(CollectDiamond100000(100000));

        //Collect powerup
        archies.Add(CollectPowerUp(200));

        //Collect item support
        archies.Add(CollectItemSupport200(200));

        //Collect card hero
        archies.Add(CollectSuperCard500(500));

        //Collect pet
        archies.Add(CollectPet6(6));

        //Collect hero
        archies.Add(CollectHero10(10));

        //Collect type boom
        archies.Add(CollectTypeBoom6(6));

        //Collect effect boom
        archies.Add(CollectEffectBoom6(6));

        //PassMatch
        archies.Add(CollectPassMap50(50));

        //PlayMatch
        archies.Add(Play100(100));
        archies.Add(Play500(500));
        archies.Add(Play1000(1000));

        //Watch video
        archies.Add(WatchVideo100(100));
        return new Archie(archies);
    }
    /// <summary>
    /// Daily builders pass a literal target instead of number: buy1ItemInShop(3) would read "Buy 3
    /// item in shop" yet still require 1.
    /// </summary>
    private static GameArchie buy1ItemInShop(int number)
    {
        // Arguments in order: category, Vietnamese text, English text, task key, target, reward
        // string, and a last integer that is 100 here.
        return new GameArchie("BUY", "Mua " + number + " vật phẩm trong cửa hàng ", "Buy " + number + " item in shop", DAY_BUY_ITEM_IN_SHOP, 1, "100_GOLD", 100);
    }
    private static GameArchie use5ItemSupport(int number)
    {
        return new GameArchie("USE", "Sử dụng " + number + " vật phẩm hỗ trợ", "Use " + number + " item support ", DAY_USE_5_ITEM_SUPPORT, 5, "150_GOLD", 200);
    }
    private static GameArchie play10Match(int number)
    {
        return new GameArchie("PLAY", "Chơi " + number + " ván đấu", "Play " + number + " map", DAY_PLAY_10_MATCH, 10, "500_GOLD", 500);
    }
    private static GameArchie collect100Gold(int number)
    {
        // Target 100 is literal and matches the 100 that getListArchie_Daily passes, so text and
        // target agree.
        return new GameArchie("COLLECTOR", "Nhặt được " + number + " gold", "Collect " + number + " gold", DAY_COLLECT_100_GOLD, 100, "100_GOLD", 100);
    }
    private static GameArchie Complete20Level(int number)
    {
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi", "Complete " + number + " map", COMPLETE_MATCH, number, "500_GOLD", 200);
    }
    private static GameArchie Complete50Level(int number)
    {
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi", "Complete " + number + " map", COMPLETE_MATCH, number, "1000_GOLD", 500);
    }
    private static GameArchie Complete100Level(int number)
    {
        // The reward currency can change within one key: the third COMPLETE_MATCH step moves from
        // gold to 50_DIAMOND.
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi", "Complete " + number + " map", COMPLETE_MATCH, number, "50_DIAMOND", 100);
    }
    private static GameArchie Complete20Level3Star(int number)
    {
        // Three-star goals use their own key, COMPLETE_MATCH_3_STAR, so their progress is keyed
        // apart from COMPLETE_MATCH.
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi 3 sao", "Complete " + number + " map 3 star", COMPLETE_MATCH_3_STAR, number, "750_GOLD", 250);
    }
    private static GameArchie Complete50Level3Star(int number)
    {
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi 3 sao", "Complete " + number + " map 3 star", COMPLETE_MATCH_3_STAR, number, "1000_GOLD", 100);
    }
    private static GameArchie Complete100Level3Star(int number)
    {
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi 3 sao", "Complete " + number + " map 3 star", COMPLETE_MATCH_3_STAR, number, "100_DIAMOND", 250);
    }
    /// <summary>
    /// The target is fixed at 1 whatever number is passed, and the key is TRIAL_TIME.
    /// </summary>
    private static GameArchie Complete1MapWithLimidTime(int number)
    {
        return new GameArchie("COMPLETE", "Hoàn thành " + number + " màn chơi giới hạn thời gian", "Complete " + number + "match trial time", TRIAL_TIME, 1, "500_GOLD", 500);
    }
    private static GameArchie UseSkill200(int number)
    {
        return new GameArchie("USE", "Sử dụng kỹ năng " + number + " lần", "Use skill " + number + "turn", USE_SKILL, number, "100_DIAMOND", 750);
    }
    private static GameArchie Kill5Enemy(int number)
    {
        return new GameArchie("KILL", "Hạ gục " + number + " địch", "Kill " + number + " enemy", KILL_ENEMY, number, "100_GOLD", 100);
    }
    private static GameArchie Kill50Enemy(int number)
    {
        return new GameArchie("KILL", "Hạ gục " + number + " địch", "Kill " + number + " enemy", KILL_ENEMY, number, "250_GOLD", 250);
    }
    private static GameArchie Kill200Enemy(int number)
    {
        return new GameArchie("KILL", "Hạ gục " + number + " địch", "Kill " + number + " enemy", KILL_ENEMY, number, "750_GOLD", 500);
    }
    private static GameArchie Kill800Enemy(int number)
    {
        return new GameArchie("KILL", "Hạ gục " + number + " địch", "Kill " + number + " enemy", KILL_ENEMY, number, "2000_GOLD", 750);
    }
    private static GameArchie Kill5Boss(int number)
    {
        // Boss kills are keyed KILL_BOSS, apart from KILL_ENEMY, with gold rewards of 500, 2000
        // and 10000 across the three steps.
        return new GameArchie("KILL", "Hạ gục " + number + "tướng địch", "Kill " + number + " boss enemy", KILL_BOSS, number, "500_GOLD", 100);
    }
    private static GameArchie Kill20Boss(int number)
    {
        return new GameArchie("KILL", "Hạ gục " + number + "tướng địch", "Kill " + number + " boss enemy", KILL_BOSS, number, "2000_GOLD", 250);
    }
    private static GameArchie Kill80Boss(int number)
    {
        return new GameArchie("KILL", "Hạ gục " + number + "tướng địch", "Kill " + number + " boss enemy", KILL_BOSS, number, "10000_GOLD", 500);
    }
    private static GameArchie ShareFacebook50(int number)
    {
        // Share builders all use the key SHARE, with diamond rewards rising 150, 500, 1500 for
        // targets 50, 150, 500.
        return new GameArchie("FACEBOOK", "Chia sẻ trên Facebook " + number + "lần", "Share on Facebook " + number + " turn", SHARE, number, "150_DIAMOND", 250);
    }
    private static GameArchie ShareFacebook150(int number)
    {
        return new GameArchie("FACEBOOK", "Chia sẻ trên Facebook " + number + "lần", "Share on Facebook " + number + " turn", SHARE, number, "500_DIAMOND", 500);
    }
    private static GameArchie ShareFacebook500(int number)
    {
        return new GameArchie("FACEBOOK", "Chia sẻ trên Facebook " + number + "lần", "Share on Facebook " + number + " turn", SHARE, number, "1500_DIAMOND", 750);
    }
    private static GameArchie Invite100(int number)
    {
        // Here the category argument is the INVITE constant rather than a literal, so category and
        // key are both INVITE.
        return new GameArchie(INVITE, "Mời bạn chơi " + number + " lần", "Invite friends play game " + number + " turn", INVITE, number, "150_DIAMOND", 500);
    }
    private static GameArchie Invite200(int number)
    {
        return new GameArchie(INVITE, "Mời bạn chơi " + number + " lần", "Invite friends play game " + number + " turn", INVITE, number, "300_DIAMOND", 750);
    }
    private static GameArchie CollectGold1000(int number)
    {
        // The gold ladder pays 500, 5000 and 15000 gold for collecting 1000, 10000 and 100000
        // gold.
        return new GameArchie("COLLECTOR", "Thu thập " + number + " vàng", "Collect " + number + " gold", COLLECT_GOLD, number, "500_GOLD", 250);
    }
    private static GameArchie CollectGold10000(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " vàng", "Collect " + number + " gold", COLLECT_GOLD, number, "5000_GOLD", 500);
    }
    private static GameArchie CollectGold100000(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " vàng", "Collect " + number + " gold", COLLECT_GOLD, number, "15000_GOLD", 750);
    }
    private static GameArchie CollectDiamond1000(int number)
    {
        // The diamond ladder mirrors the gold one in both targets and amounts, paid in diamonds.
        return new GameArchie("COLLECTOR", "Thu thập " + number + " kim cương", "Collect " + number + " diamond", COLLECT_DIAMOND, number, "500_DIAMOND", 250);
    }
    private static GameArchie CollectDiamond10000(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " kim cương", "Collect " + number + " diamond", COLLECT_DIAMOND, number, "5000_DIAMOND", 500);
    }
    private static GameArchie CollectDiamond100000(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " kim cương", "Collect " + number + " diamond", COLLECT_DIAMOND, number, "15000_DIAMOND", 750);
    }
    private static GameArchie CollectPowerUp(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " thẻ hỗ trợ", "Collect " + number + " card support", COLLECT_POWERUP, number, "5000_GOLD", 750);
    }
    private static GameArchie CollectItemSupport200(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " vật phẩm hỗ trợ", "Collect " + number + " item support", COLLECT_ITEM_SUPPORT, number, "5000_GOLD", 750);
    }
    private static GameArchie CollectSuperCard500(int number)
    {
        // This goal is keyed CARD_HERO, not by a COLLECT_ constant.
        return new GameArchie("COLLECTOR", "Thu thập " + number + " thẻ nhân vật", "Collect " + number + " card hero", CARD_HERO, number, "5000_GOLD", 1000);
    }
    private static GameArchie CollectPet6(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " thú cưỡi", "Collect " + number + " pet", COLLECT_PET, number, "100_DIAMOND", 500);
    }
    private static GameArchie CollectHero10(int number)
    {
        return new GameArchie("COLLECTOR", "Thu thập " + number + " nhân vật", "Collect " + number + " hero", COLLECT_HERO, number, "100_DIAMOND", 500);
    }
    private static GameArchie CollectSkill15(int number)
    {
        // Keyed COLLECT_SKILL; the target is number, with a 150_DIAMOND reward.
        return new GameArchie("COLLECTOR", "Sở hữu " + number + " loại kỹ năng", "Collect " + number + " type skill", COLLECT_SKILL, number, "150_DIAMOND", 500);
    }
    private static GameArchie CollectTypeBoom6(int number)
    {
        return new GameArchie("COLLECTOR", "Sở hữu " + number + " loại bom", "Collect " + number + " type boom", COLLECT_TYPE_BOOM, number, "100_DIAMOND", 500);
    }
    private static GameArchie CollectEffectBoom6(int number)
    {
        return new GameArchie("COLLECTOR", "Sở hữu " + number + " hiệu ứng bom", "Collect " + number + " effect boom", COLLECT_EFFECT_BOOM, number, "100_DIAMOND", 500);
    }
    private static GameArchie CollectPassMap50(int number)
    {
        // The category is COLLECTOR while the key is PASS_MATCH, so the category alone does not
        // tell the task kind.
        return new GameArchie("COLLECTOR", "Phá đảo " + number + " ván đấu", "Pass " + number + " match", PASS_MATCH, number, "1000_GOLD", 1000);
    }
    private static GameArchie Play100(int number)
    {
        // The play ladder pays 5000, 10000 and 15000 gold for 100, 500 and 1000 matches, with last
        // integers 1000, 2000 and 3000.
        return new GameArchie("PLAY", "Chơi " + number + " ván đấu", "Play " + number + " match", PLAY_MATCH, number, "5000_GOLD", 1000);
    }
    private static GameArchie Play500(int number)
    {
        return new GameArchie("PLAY", "Chơi " + number + " ván đấu", "Play " + number + " match", PLAY_MATCH, number, "10000_GOLD", 2000);
    }
    private static GameArchie Play1000(int number)
    {
        return new GameArchie("PLAY", "Chơi " + number + " ván đấu", "Play " + number + " match", PLAY_MATCH, number, "15000_GOLD", 3000);
    }
    private static GameArchie WatchVideo100(int number)
    {
        // The video goal is keyed WATCH_VIDEO and pays 250_DIAMOND.
        return new GameArchie("WATCH", "Xem video " + number + "  lần", "Watch video " + number + " turn", WATCH_VIDEO, number, "250_DIAMOND", 1000);
    }
}
