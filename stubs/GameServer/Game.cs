// Stand-in for the game's server: what it keeps in memory (players by UUID, rooms) and its start values from data/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GSProto;

namespace GameServer
{
    public class Player
    {
        public string UUID;
        public bool HasProfile;
        public AccountProfile Profile = new AccountProfile();
        public int Level = 1;
        public int Exp;
        public int Gold;
        public int Diamond;
        public int CurTank;
        public List<TankInfo> Tanks = new List<TankInfo>();
        public List<ItemInfo> Items = new List<ItemInfo>();
        public List<string> Follows = new List<string>();
        public List<RuneItem> Runes = new List<RuneItem>();
        public List<RunePageInfo> RunePages = new List<RunePageInfo>();
        public int NextRuneBagID = 1;
        public int RuneDraws; // runes drawn from the rune chest, which picks the Rune rows in turn
        public int FreeDraws; // rune chest draws taken free on FreeDrawDay
        public int CurRunePage = 1; // the page used in battle
        public DateTime FreeDrawDay;
        public DateTime Created = DateTime.Now;
        public int LoginDays { get { return (int)(DateTime.Now.Date - Created.Date).TotalDays + 1; } }
        public int Battles;
        public int Medals; // a won battle's medals, which the win-point chest (its iMedalToOpen) takes
        public List<int> TasksDone = new List<int>();
        public List<int> AchievementsDone = new List<int>();
        public int SignIns;
        public DateTime LastSignIn;
        public List<int> SevenDayGot = new List<int>();
        public SortedDictionary<int, stPlayerDIYMap> Maps = new SortedDictionary<int, stPlayerDIYMap>();
        public List<MailUnit> Mails = new List<MailUnit>();
        public List<ChestItem> Chests = new List<ChestItem>();
        public HashSet<string> Receipts = new HashSet<string>();
        public bool GotGift;
        public Dictionary<int, DateTime> WelfareTaken = new Dictionary<int, DateTime>(); // activity id -> when its gift was last taken
        public long FreeChestAt; // unix seconds: the free chest (Shop row 19) can be taken again from then
        public string TeamUUID = string.Empty;
        public string TeamName = string.Empty;
        public string InvitedBy = string.Empty; // the player whose invitation code this one entered
        public int TeamRight; // TeamMemberRight in the clan (1 captain .. 4 member)
        public int TeamContribution; // the gold given to the clan
        public int SeasonPoints; // the season's valiant points (SeasonPointlevel table)
        public NumbericalRankRecord RankRecord = new NumbericalRankRecord(); // its numerical activity scores
        public List<int> RankRewardsTaken = new List<int>(); // the numerical activities whose reward it took
        public int RoomID;
        public int MemberID; // in the room: 1 is the one who made it
        public int Side;
        public Action<SCMessage> Send; // to this player's client
        public Session Session; // its client's session: a room's start and a match start each member's battle
        public string CupMatch = string.Empty; // the championship match it was invited into when the match filled, till its result
        public bool CupFought; // its championship battle has started
        public bool GuideDone;
        public List<TankInfoCommander> CommanderTanks = new List<TankInfoCommander>(); // commander mode's line-up
        // The DIY maps: iron and source, which building upgrades cost; by game rule, how many of each block
        // the player may place and the building being upgraded (iBeginTime in unix seconds).
        public int Iron, Source;
        public Dictionary<int, Dictionary<int, int>> Blocks = new Dictionary<int, Dictionary<int, int>>();
        public Dictionary<int, stUpgradeItem> Upgrades = new Dictionary<int, stUpgradeItem>();
        // In battle (helper battle): the last position from the client's move batches, in hundredths
        // of a unit, its heading and gun heading in degrees, and the shots its moves reported.
        public int BattleX, BattleZ, BattleRotation, BattleShootRotation, BattleShots;
        public List<int> BattleSkills = new List<int>(); // the skills (and attacks) it used, in order
        public CMD_FAST_JOINGAME_SC Battle; // the battle it is in (what it was sent on entering), or null
        public List<int> BattleUpgrades = new List<int>(); // the level-up properties it chose (PropUpgrade ids)
        public Arena Arena; // the battle it fights or watches in, or null
        public Fighter Fighter; // its tank there, or null
        public Action<byte[]> SendRaw; // a raw packet (replicate moves, bullets) to this player's client
    }

    // The columns the server reads of DiamondToGold, Rune, SignIn and SevenDayAward rows.
    public class Exchange
    {
        public int mID;
        public int mGold;
        public int mDiamond;
    }

    public class RuneRow
    {
        public int mID;
        public int mPrice;
    }

    // A TankSkin or TankShell row: the tank it belongs to.
    public class TankRow
    {
        public int mID;
        public int mTankID;
    }

    // A PropLvUp row: the gold#chips cost of raising a hero of quality mQuality from level mID.
    public class PropLvUpRow
    {
        public int mID;
        public int mQuality;
        public string mUpLevelCost;
        public string mUpSkillLevelCost;
    }

    // A Tank row: its quality and skill item, and what a battle starts the tank with.
    public class TankQualityRow
    {
        public int mID;
        public int mQuilty;
        public int mSkillItem;
        public int mHp;
        public float mSpeed;
        public int mAttackSkillID; // the normal attack
        public int mSkillID; // the super skill
        public int mAttackDamage; // a shot's damage
        public int mBulletBaseReinstate; // ms for a spent bullet to come back
        public int mTankDefaultSkinID;
    }

    public class RuneSlotRow
    {
        public int mID;
        public int mLimitLevel;
    }

    public class ItemRow
    {
        public int mID;
        public int mGoldPrice;
    }

    public class SignInRow
    {
        public int mMonth;
        public int mDay;
        public string mAward;
    }

    public class TaskRow
    {
        public int mID;
        public int mGoal;
        public string mAward;
        public int mType;
        public int mAchievementID;
        public int mMaxProgress;
        public string mReward;
        public int mAchievementType;
    }

    public class ExpRow
    {
        public int mID;
        public int mPlayerExp;
    }

    // A PropUpgrade row: a property a tank may take on a level-up in battle.
    public class PropUpgradeRow
    {
        public int mID;
    }

    // A Skill row: its cooldown in ms, its range, whether it is a normal attack (takes a bullet) and the buffs
    // it gives ("id#id").
    public class SkillRow
    {
        public int mID;
        public int mCDTime;
        public float mAttackRange;
        public int mIsNormalAtt;
        public string mBuffID;
    }

    // A FightExp row: the exp a tank of that level in battle needs for the next one.
    public class FightExpRow
    {
        public int mID;
        public int mFightExp;
    }

    public class BuffRow
    {
        public int mID;
        public string mTime; // ms
    }

    public class SceneEntityRow
    {
        public int mID;
        public int mTime; // s
    }

    public class SevenDayRow
    {
        public int mDayID;
        public string mLoginRewared;
    }

    public class Game
    {
        public const string ZoneNameKey = "8001"; // enLanguage.KEY_ZONE_ALPHATEST: the zone's name
        public const string ZoneNameKey2 = "8002"; // enLanguage.KEY_ZONE_BETATEST: a second zone, on the same server here
        public readonly string DataDir;
        public readonly Dictionary<string, Player> Players = new Dictionary<string, Player>();
        public readonly Dictionary<int, string> Global = new Dictionary<int, string>();
        public readonly List<TeamChatMessage> ChatHistory = new List<TeamChatMessage>();
        public readonly Dictionary<TeamChatMessage, string> ChatTeams = new Dictionary<TeamChatMessage, string>(); // the clan each kept message was said in
        public readonly Dictionary<int, CMD_CREATE_ROOM_CS> Rooms = new Dictionary<int, CMD_CREATE_ROOM_CS>();
        public readonly Dictionary<string, List<string>> MatchTeams = new Dictionary<string, List<string>>(); // championship "match<id>" -> who signed up
        public readonly Dictionary<string, List<string>> MatchRanks = new Dictionary<string, List<string>>(); // championship match -> who got a result, by rank
        public readonly Dictionary<int, List<Session>> Queues = new Dictionary<int, List<Session>>(); // matchmaking queues by rule (RoomGameRule)
        public readonly Dictionary<string, TeamInfo> Teams = new Dictionary<string, TeamInfo>();
        public readonly Dictionary<string, List<TeamGroup>> TeamGroups = new Dictionary<string, List<TeamGroup>>(); // a clan's squads, each led by a commander
        public readonly List<TeamRoomList> TeamRoomInvites = new List<TeamRoomList>(); // rooms a member asked the clan into
        public readonly Dictionary<string, List<string>> TeamApplies = new Dictionary<string, List<string>>(); // join requests (player UUIDs) by clan
        public readonly List<FenbeNex.ShopItem> Shop = new List<FenbeNex.ShopItem>();
        public readonly List<Exchange> DiamondToGold;
        public readonly List<RuneRow> Runes;
        public readonly List<SignInRow> SignIn;
        public readonly List<SevenDayRow> SevenDayAward;
        public readonly List<TaskRow> DayTask;
        public readonly List<ExpRow> Exp;
        public readonly List<TaskRow> Achievement;
        public readonly List<TankRow> TankSkin;
        public readonly List<TankRow> TankShell;
        public readonly List<PropLvUpRow> PropLvUp;
        public readonly List<TankQualityRow> Tank;
        public readonly List<ItemRow> Item;
        public readonly List<SkillRow> Skills;
        public readonly List<PropUpgradeRow> PropUpgrades;
        public readonly List<FightExpRow> FightExp;
        public readonly List<BuffRow> Buffs;
        public readonly List<SceneEntityRow> SceneEntities;
        public readonly List<Arena> Arenas = new List<Arena>(); // the battles in progress
        public int ReliveSeconds = 5; // a dead tank comes back after this
        public readonly List<FenbeNex.StoreItem> Store = new List<FenbeNex.StoreItem>();
        public readonly List<RuneSlotRow> RuneSlot;
        public readonly List<FenbeNex.ActivityItem> Activity = new List<FenbeNex.ActivityItem>();
        public readonly List<FenbeNex.Model_EventItem> ModelEvent = new List<FenbeNex.Model_EventItem>();
        public readonly List<FenbeNex.MailItem> Mail = new List<FenbeNex.MailItem>();
        public int RoundSeconds = 60;
        // on: a role that has not finished or skipped the guide is sent into the guide battle (setting GAME_GUIDE_FOR_NEW_ROLES=1)
        public bool GuideForNewRoles = Environment.GetEnvironmentVariable("GAME_GUIDE_FOR_NEW_ROLES") == "1";
        public int Season = 1;
        public int SeasonSeconds = 30 * 24 * 3600; // setting GAME_SEASON_SECONDS: how long a season lasts
        public DateTime SeasonEnd;
        public int NextRoomID = 1001;
        public const int StartGold = 1000;
        public const int StartDiamond = 200; // enough for a second rune page (Global KEY_RUNAPAGECOSTLIST)
        public const int StartIron = 150;
        public const int StartSource = 100;
        public const int StartBlocks = 8; // of each block a map starts with (not the upgraded levels)

        public Game(string dataDir)
        {
            DataDir = dataDir;
            var global = Tables.Load(Path.Combine(dataDir, "Global.json")) as FenbeNex.Global;
            if (global != null)
                foreach (var row in global.mSzDataList)
                    Global[row.mID] = row.mValue1;
            var shop = Tables.Load(Path.Combine(dataDir, "Shop.json")) as FenbeNex.Shop;
            if (shop != null)
                Shop.AddRange(shop.mSzDataList);
            var store = Tables.Load(Path.Combine(dataDir, "Store.json")) as FenbeNex.Store;
            if (store != null)
                Store.AddRange(store.mSzDataList);
            var activity = Tables.Load(Path.Combine(dataDir, "Activity.json")) as FenbeNex.Activity;
            if (activity != null)
                Activity.AddRange(activity.mSzDataList);
            var modelEvent = Tables.Load(Path.Combine(dataDir, "Model_Event.json")) as FenbeNex.Model_Event;
            if (modelEvent != null)
                ModelEvent.AddRange(modelEvent.mSzDataList);
            var mail = Tables.Load(Path.Combine(dataDir, "Mail.json")) as FenbeNex.Mail;
            if (mail != null)
                Mail.AddRange(mail.mSzDataList);
            DiamondToGold = Rows<Exchange>("DiamondToGold");
            Runes = Rows<RuneRow>("Rune");
            SignIn = Rows<SignInRow>("SignIn");
            SevenDayAward = Rows<SevenDayRow>("SevenDayAward");
            DayTask = Rows<TaskRow>("DayTask");
            Exp = Rows<ExpRow>("Exp");
            Achievement = Rows<TaskRow>("Achievement");
            TankSkin = Rows<TankRow>("TankSkin");
            TankShell = Rows<TankRow>("TankShell");
            PropLvUp = Rows<PropLvUpRow>("PropLvUp");
            Tank = Rows<TankQualityRow>("Tank");
            Item = Rows<ItemRow>("Item");
            Skills = Rows<SkillRow>("Skill");
            PropUpgrades = Rows<PropUpgradeRow>("PropUpgrade");
            FightExp = Rows<FightExpRow>("FightExp");
            Buffs = Rows<BuffRow>("Buff");
            SceneEntities = Rows<SceneEntityRow>("SceneEntity");
            RuneSlot = Rows<RuneSlotRow>("RuneSlot");
            int seconds;
            if (int.TryParse(Environment.GetEnvironmentVariable("GAME_SEASON_SECONDS"), out seconds) && seconds > 0)
                SeasonSeconds = seconds;
            SeasonEnd = DateTime.Now.AddSeconds(SeasonSeconds);
            var rule = Tables.Load(Path.Combine(dataDir, "rule.json")) as FenbeNex.rule;
            if (rule != null && rule.mSzDataList.Count > 0)
                RoundSeconds = rule.mSzDataList[0].mMaxTimePerRound;
        }

        // A table of data/ in its FenbeNex class, or null.
        public T Table<T>(string table) where T : class
        {
            return Tables.Load(Path.Combine(DataDir, table + ".json")) as T;
        }

        List<T> Rows<T>(string table)
        {
            string file = Path.Combine(DataDir, table + ".json");
            if (!File.Exists(file))
                return new List<T>();
            return System.Text.Json.JsonSerializer.Deserialize<List<T>>(File.ReadAllText(file), new System.Text.Json.JsonSerializerOptions { IncludeFields = true });
        }

        // An award string of the tables: groups of type#id#value (enAwardType).
        public static List<AwardUnit> Awards(string s)
        {
            var list = new List<AwardUnit>();
            string[] parts = (s ?? string.Empty).Split('#');
            for (int i = 0; i + 2 < parts.Length; i += 3)
                list.Add(new AwardUnit { iType = int.Parse(parts[i]), iId = int.Parse(parts[i + 1]), iVal = int.Parse(parts[i + 2]) });
            return list;
        }

        public string News(string lang)
        {
            string file = Path.Combine(DataDir, "news.txt");
            return File.Exists(file) ? File.ReadAllText(file) : "Welcome.";
        }

        // A tank given to a player comes with its default skin (Tank mTankDefaultSkinID), which the client then lists as owned.
        public TankInfo NewTank(int tankID)
        {
            var tank = new TankInfo { iTankID = tankID, iLevel = 1, iHealthLv = 1, iCommonAttackLv = 1, iSuperSkillLv = 1 };
            TankQualityRow row = Tank.FirstOrDefault(t => t.mID == tankID);
            if (row != null && row.mTankDefaultSkinID > 0)
                tank.szSkinList.Add(row.mTankDefaultSkinID);
            return tank;
        }

        // A guest that brings no UUID, or one this server has not seen, gets a new role.
        public Player Login(string uuid, out bool newRole)
        {
            lock (Players)
            {
                Player p;
                if (!string.IsNullOrEmpty(uuid) && Players.TryGetValue(uuid, out p))
                {
                    newRole = !p.HasProfile;
                    return p;
                }
                p = new Player { UUID = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString("N") : uuid };
                p.Gold = StartGold;
                p.Diamond = StartDiamond;
                p.Iron = StartIron;
                p.Source = StartSource;
                int tank = GlobalInt(enGlobal.KEY_DEFALT_TANK, 1);
                p.Tanks.Add(NewTank(tank));
                p.CurTank = tank;
                p.CommanderTanks.Add(new TankInfoCommander { iTankID = tank });
                // A mail for each Mail table row, in the table's order from the newest; the welcome mail (row 1) has
                // 100 gold attached.
                foreach (FenbeNex.MailItem row in Mail)
                {
                    var mail = new MailUnit { strMailUUID = Guid.NewGuid().ToString("N"), iMailId = row.mID, iSendSec = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - p.Mails.Count, iRemaindSec = 30 * 24 * 3600 };
                    if (row.mID == 1)
                        mail.szAttachment.Add(new AwardUnit { iType = (int)enAwardType.enAwardType_Prop, iId = 1, iVal = 100 });
                    p.Mails.Add(mail);
                }
                // Chest slots: the win-point (sequence) chest (Shop row 23), a locked battle chest (Shop row 20), two
                // empty slots.
                p.Chests.Add(new ChestItem { iChestId = 23, iType = 1, iChestLeftSec = -1, iMedalToOpen = 10 });
                p.Chests.Add(new ChestItem { iChestId = 20, iChestLeftSec = -1, iTimeToOpen = 3600, iMedalToOpen = -1 });
                p.Chests.Add(new ChestItem { iChestId = -1, iChestLeftSec = -1, iMedalToOpen = -1 });
                p.Chests.Add(new ChestItem { iChestId = -1, iChestLeftSec = -1, iMedalToOpen = -1 });
                p.RunePages.Add(new RunePageInfo { iRunePageId = 1, strRuneName = string.Empty });
                Players[p.UUID] = p;
                newRole = true;
                return p;
            }
        }

        public int GlobalInt(enGlobal key, int otherwise)
        {
            string v;
            int n;
            if (Global.TryGetValue((int)key, out v) && int.TryParse(v.Split('#')[0], out n))
                return n;
            return otherwise;
        }
    }
}
