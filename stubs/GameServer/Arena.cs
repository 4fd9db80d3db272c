// Stand-in for the game's server: a battle in progress, kept plain. Each tank's moves and shots are passed on to
// the others in the battle; a shot takes the shooter's damage off the nearest enemy in the skill's range, a tank
// at 0 HP dies and relives after Game.ReliveSeconds; the killer gains the Exp the FightExp table gives. A battle that
// starts with one player gets a robot tank that stands at a spawn point. A skill's buff ends when its Buff row time is
// up; a scene entity goes when a tank drives onto it or its SceneEntity row time runs out. No AI, no simulation beyond that.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GSProto;

namespace GameServer
{
    // A tank in a battle: a player's, or the robot's (Player null).
    public class Fighter
    {
        public Player Player;
        public string Name;
        public int Handle, Side, TankID, SkinID, ShellID, Hp, MaxHp, Level = 1, Exp, Kills, Deaths, Streak, Bullets, MaxBullets;
        public int Spawn; // its spawn point (Arena.Spawns)
        public float X, Z, Rotation;
        public bool Dead;
        public DateTime Reloaded = DateTime.Now; // since then its spent bullets come back
        public float MoveTime; // the time stamp of its last move
        public int Choices; // level-up property choices not made yet
        public int NextTank; // the tank it relives in when its player changed it, or 0
    }

    public class Arena
    {
        // Spawn points on the map (x, z), taken in the order the tanks come.
        public static readonly float[][] Spawns = { new[] { 0f, 0f }, new[] { 6f, 0f }, new[] { -6f, 0f }, new[] { 0f, 6f }, new[] { 0f, -6f } };
        public const float TakeRange = 1f; // how near a tank comes to a scene entity to take it
        readonly Game mGame;
        public readonly int SceneID, Rule, RoomID;
        public readonly List<Fighter> Fighters = new List<Fighter>();
        public readonly Dictionary<Player, Player> Watchers = new Dictionary<Player, Player>(); // watcher -> the player it follows
        public readonly int[] Scores = new int[2]; // by RoomSide: red 0, blue 1
        public readonly List<SceneEntityBase> Entities = new List<SceneEntityBase>();
        public List<List<string>> DIYMap; // the saved map the battle is played on, or null
        public readonly List<stTilePos> Broken = new List<stTilePos>(); // its bricks shot down
        int mNextHandle = 1, mNextBullet = 1, mSpawns;
        bool mFirstBlood;

        public Arena(Game game, int sceneID, int rule, int roomID)
        {
            mGame = game;
            SceneID = sceneID;
            Rule = rule;
            RoomID = roomID;
            // The Scene row's map holds one of each SceneEntity row, in a line south of the centre; each goes when its
            // row's mTime (s) is up.
            foreach (SceneEntityRow row in game.SceneEntities)
            {
                var entity = new SceneEntityBase { iBaseID = row.mID, iHandle = 10000 + row.mID, pos = new GSProto.PBVector3 { x = 0, z = -3 * (Entities.Count + 2) } };
                Entities.Add(entity);
                After(row.mTime * 1000, () => Disappear(entity));
            }
        }

        // Runs a under the game's lock after ms.
        void After(int ms, Action a)
        {
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ =>
            {
                lock (mGame)
                    a();
                timer?.Dispose();
            }, null, ms, System.Threading.Timeout.Infinite);
        }

        // A scene entity taken or timed out: gone, and every game of the battle told.
        void Disappear(SceneEntityBase entity)
        {
            if (!Entities.Remove(entity))
                return;
            var gone = new CMD_SCENEENTITY_DISAPPEAR_SC();
            gone.delEntityList.Add(entity.iHandle);
            gone.delList.Add(entity);
            ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_SCENEENTITY_DISAPPEAR, scSceneEntityDisApp = gone });
        }

        public bool HasPlayers { get { return Fighters.Any(f => f.Player != null); } }

        public Fighter Add(Player p, int tankID, int skin, int shell)
        {
            var f = new Fighter { Player = p, Name = p != null ? p.Profile.strName : "Robot", Handle = mNextHandle++, Spawn = mSpawns++ % Spawns.Length };
            // Players take the sides in turn (red first); the robot faces the first player.
            f.Side = p != null ? Fighters.Count(o => o.Player != null) % 2 : 1 - (Fighters.FirstOrDefault(o => o.Player != null)?.Side ?? 0);
            Equip(f, tankID, skin, shell);
            f.MaxBullets = f.Bullets = 5;
            f.X = Spawns[f.Spawn][0];
            f.Z = Spawns[f.Spawn][1];
            Fighters.Add(f);
            return f;
        }

        // The tank it fights in, with the Tank row's HP; skin 0 is the tank's default skin.
        void Equip(Fighter f, int tankID, int skin, int shell)
        {
            TankQualityRow row = mGame.Tank.FirstOrDefault(t => t.mID == tankID);
            f.TankID = tankID;
            f.SkinID = skin <= 0 && row != null ? row.mTankDefaultSkinID : skin;
            f.ShellID = shell;
            f.MaxHp = f.Hp = row != null ? row.mHp : 1000;
        }

        public GSProto.PBVector3 Pos(Fighter f)
        {
            return new GSProto.PBVector3 { x = f.X, z = f.Z };
        }

        public PlayerAppear Appear(Fighter f)
        {
            var a = new PlayerAppear { objectHandle = f.Handle, strNickName = f.Name, strUUID = f.Player?.UUID ?? string.Empty, pos = Pos(f), rotation = f.Rotation, iHP = f.Dead ? 0 : f.Hp, iMaxHP = f.MaxHp, killCount = f.Kills, deathCount = f.Deaths, iSide = f.Side, iTankID = f.TankID, iSkinId = f.SkinID, iBulletId = f.ShellID, iLevel = f.Level, iCurExp = f.Exp };
            a.szSkillList.AddRange(Skills(f));
            return a;
        }

        public PlayerBase Base(Fighter f)
        {
            TankQualityRow row = mGame.Tank.FirstOrDefault(t => t.mID == f.TankID);
            var b = new PlayerBase { strUserUUID = f.Player?.UUID ?? string.Empty, strNickName = f.Name, entityHandle = f.Handle, iTankID = f.TankID, iSkinId = f.SkinID, iBulletId = f.ShellID, iHP = f.Hp, iMaxHP = f.MaxHp, speed = row != null ? row.mSpeed : 4f, iLevel = f.Level, iCurExp = f.Exp, killCount = f.Kills, deathCount = f.Deaths, iSide = f.Side, gameLeftTime = mGame.RoundSeconds, pos = Pos(f), bulletCount = f.Bullets, maxBulletCount = f.MaxBullets, reliveTime = mGame.ReliveSeconds, iGameSpectatorCnt = Watchers.Count, iSelfSpectatorCnt = Watchers.Values.Count(w => w == f.Player) };
            b.szSkillList.AddRange(Skills(f));
            return b;
        }

        // [0] the normal attack, [1] the super skill (Tank table)
        List<SkillInfo> Skills(Fighter f)
        {
            TankQualityRow row = mGame.Tank.FirstOrDefault(t => t.mID == f.TankID);
            var list = new List<SkillInfo>();
            if (row != null)
            {
                list.Add(new SkillInfo { iSkillID = row.mAttackSkillID, iCount = 1000 });
                list.Add(new SkillInfo { iSkillID = row.mSkillID, iCount = 1000 });
            }
            return list;
        }

        // To the players in the battle (but one) and its watchers.
        public void ToAll(SCMessage msg, Player except = null)
        {
            foreach (Player p in Fighters.Select(f => f.Player).Where(p => p != null && p != except).Concat(Watchers.Keys).ToList())
                p.Send?.Invoke(msg);
        }

        // A raw packet (0xFFFFFFFF, int32 command, then the body) to the same.
        void ToAllRaw(GAMECMD cmd, Action<BinaryWriter> body, Player except = null)
        {
            var mem = new MemoryStream();
            var w = new BinaryWriter(mem);
            w.Write(uint.MaxValue);
            w.Write((int)cmd);
            body(w);
            byte[] packet = mem.ToArray();
            foreach (Player p in Fighters.Select(f => f.Player).Where(p => p != null && p != except).Concat(Watchers.Keys).ToList())
                p.SendRaw?.Invoke(packet);
        }

        // A player's move batch: kept as its position and passed on to the others as replicate moves
        // (int32 count, count x {int32 handle, float delta time, float x, float z, int16 rotation, int16 gun rotation});
        // a scene entity it drives onto (within TakeRange) is taken.
        public void Moved(Fighter f, List<float[]> moves)
        {
            if (f.Dead || moves.Count == 0)
                return;
            var last = moves[moves.Count - 1];
            f.X = last[1] / 100f;
            f.Z = last[2] / 100f;
            f.Rotation = last[3];
            Reload(f);
            foreach (SceneEntityBase entity in Entities.Where(e => Math.Sqrt((e.pos.x - f.X) * (e.pos.x - f.X) + (e.pos.z - f.Z) * (e.pos.z - f.Z)) <= TakeRange).ToList())
                Disappear(entity);
            ToAllRaw(GAMECMD.CMD_REPLICATE_MOVE, w =>
            {
                w.Write(moves.Count);
                foreach (float[] m in moves)
                {
                    float delta = f.MoveTime > 0 && m[0] > f.MoveTime ? m[0] - f.MoveTime : 1f / 30f;
                    f.MoveTime = m[0];
                    w.Write(f.Handle);
                    w.Write(delta);
                    w.Write(m[1] / 100f);
                    w.Write(m[2] / 100f);
                    w.Write((short)m[3]);
                    w.Write((short)m[4]);
                }
            }, f.Player);
        }

        // Spent bullets come back one each Tank row's mBulletBaseReinstate ms; the player is told its count.
        public void Reload(Fighter f)
        {
            TankQualityRow row = mGame.Tank.FirstOrDefault(t => t.mID == f.TankID);
            if (f.Bullets >= f.MaxBullets || row == null || row.mBulletBaseReinstate <= 0)
                return;
            int back = (int)((DateTime.Now - f.Reloaded).TotalMilliseconds / row.mBulletBaseReinstate);
            if (back <= 0)
                return;
            f.Bullets = Math.Min(f.MaxBullets, f.Bullets + back);
            f.Reloaded = f.Reloaded.AddMilliseconds(back * row.mBulletBaseReinstate);
            Bullets(f);
        }

        void Bullets(Fighter f)
        {
            f.Player?.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_BULLET_CHANGE, scBulletChange = new CMD_BULLET_CHANGE_SC { iBulletCount = f.Bullets } });
        }

        // A shot (a skill used): false when the tank is dead or has no bullet left. It flies from the tank
        // towards the aim and hits the nearest living enemy within the skill's range; a brick of the
        // battle's saved map under the aim is shot down.
        public bool Shoot(Fighter f, SkillRow skill, GSProto.PBVector3 aim)
        {
            Reload(f);
            if (f.Dead || (skill.mIsNormalAtt == 1 && f.Bullets <= 0))
                return false;
            if (skill.mIsNormalAtt == 1)
            {
                if (f.Bullets == f.MaxBullets)
                    f.Reloaded = DateTime.Now;
                f.Bullets--;
                Bullets(f);
            }
            Fighter target = Fighters.Where(o => !o.Dead && o.Side != f.Side && Distance(f, o) <= skill.mAttackRange).OrderBy(o => Distance(f, o)).FirstOrDefault();
            int bullet = mNextBullet++;
            float angle = (float)Math.Atan2(-(aim != null ? aim.z - f.Z : 0), aim != null ? aim.x - f.X : 1);
            ToAllRaw(GAMECMD.CMD_BULLET_APPEAR, w =>
            {
                w.Write(1);
                w.Write(bullet); w.Write(f.X); w.Write(0.5f); w.Write(f.Z); w.Write(angle); w.Write(20f); w.Write(f.Side); w.Write(f.Handle); w.Write(f.ShellID);
            });
            ToAllRaw(GAMECMD.CMD_BULLET_DISAPPEAR, w =>
            {
                w.Write(1);
                w.Write(bullet); w.Write(target != null ? target.Handle : 0); w.Write(target != null);
            });
            if (target != null)
                Hit(f, target, skill);
            if (DIYMap != null && aim != null)
            {
                // The first brick of the saved map on the shot's way, from the tank towards the aim as far as the
                // skill's range, is shot down. TileMap puts block (x, y) at (width - 1 - x, height - 1 - y) from its
                // origin; its collider takes the tile from there to one more on x and z.
                float length = Math.Max((float)Math.Sqrt((aim.x - f.X) * (aim.x - f.X) + (aim.z - f.Z) * (aim.z - f.Z)), 0.001f);
                for (float d = 0f; d <= skill.mAttackRange; d += 0.25f)
                {
                    float px = f.X + (aim.x - f.X) * d / length, pz = f.Z + (aim.z - f.Z) * d / length;
                    int x = DIYMap[0].Count - 1 - (int)Math.Floor(px), y = DIYMap.Count - 1 - (int)Math.Floor(pz);
                    if (y < 0 || y >= DIYMap.Count || x < 0 || x >= DIYMap[y].Count || DIYMap[y][x].Trim() == "0" || Broken.Any(t => t.x == x && t.y == y))
                        continue;
                    var tile = new stTilePos { x = x, y = y };
                    Broken.Add(tile);
                    var state = new CMD_NOTIFY_BRICK_STATE_SC { iDestroyOrCreate = true };
                    state.tilePosList.Add(tile);
                    ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_NOTIFY_BRICK_STATE, scNotifyBrickState = state });
                    break;
                }
            }
            return true;
        }

        static float Distance(Fighter a, Fighter b)
        {
            return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Z - b.Z) * (a.Z - b.Z));
        }

        // The shooter's damage (Tank table) off the target's HP, and the buff the skill names.
        void Hit(Fighter f, Fighter target, SkillRow skill)
        {
            TankQualityRow row = mGame.Tank.FirstOrDefault(t => t.mID == f.TankID);
            target.Hp = Math.Max(0, target.Hp - (row != null ? row.mAttackDamage : 100));
            var att = new CMD_ATT_CHANGE_SC { iHandle = target.Handle };
            att.szChangeList.Add(new AttData { iPropID = (int)enClientAtt.enClientAtt_HP, iType = (int)enClientAttType.EN_ATTDATA_INT, iIntValue = target.Hp });
            ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_ATT_CHANGE, scAttChange = att });
            // The buff ends when its time is up.
            foreach (string id in (skill.mBuffID ?? string.Empty).Split('#').Where(s => s.Length > 0))
            {
                BuffRow buff = mGame.Buffs.FirstOrDefault(b => b.mID.ToString() == id);
                if (buff == null || target.Hp <= 0)
                    continue;
                int.TryParse(buff.mTime, out int ms);
                int handle = target.Handle;
                ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_ADD_BUFF, scAddBuff = new CMD_ADD_BUFF_SC { iEntityHandle = handle, buffInfo = new BuffInfo { iBuffID = buff.mID, iLeftTime = ms, iOverlap = 1 } } });
                After(ms, () => ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_DEL_BUFF, scDelBuff = new CMD_DEL_BUFF_SC { iEntityHandle = handle, iBuffID = buff.mID } }));
            }
            if (target.Hp == 0)
                Kill(f, target);
        }

        void Kill(Fighter killer, Fighter dead)
        {
            dead.Dead = true;
            dead.Deaths++;
            dead.Streak = 0;
            killer.Kills++;
            killer.Streak++;
            Scores[killer.Side]++;
            var death = new CMD_DEATH_SC { entityHandle = dead.Handle, killerHandle = killer.Handle, iReliveTime = mGame.ReliveSeconds, iContinueKill = killer.Streak, iKillFlag = mFirstBlood ? 0 : (int)KillFlag.enKillFlag_FirstBlood };
            mFirstBlood = true;
            ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_DEATH, scDeath = death });
            ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_UPDATE_TEAMSCORTE, scUpdateTeamScore = new CMD_UPDATE_TEAMSCORTE_SC { iRedScore = Scores[0], iBlueScore = Scores[1] } });
            // A kill is worth the Exp the dead tank's level takes (FightExp table); each level reached lets the
            // killer choose a property (PropUpgrade table).
            FightExpRow worth = mGame.FightExp.FirstOrDefault(r => r.mID == dead.Level);
            int exp = worth != null ? worth.mFightExp : 0;
            killer.Exp += exp;
            bool up = false;
            for (FightExpRow need; (need = mGame.FightExp.FirstOrDefault(r => r.mID == killer.Level)) != null && killer.Exp >= need.mFightExp && mGame.FightExp.Any(r => r.mID == killer.Level + 1);)
            {
                killer.Exp -= need.mFightExp;
                killer.Level++;
                up = true;
            }
            ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_ADD_EXP, scAddExp = new CMD_ADD_EXP_SC { entityHandle = killer.Handle, iAddExp = exp, bLevelChg = up, iCurLevel = killer.Level, iCurExp = killer.Exp } });
            if (up && killer.Player != null)
            {
                killer.Choices++;
                killer.Player.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_PROP_UPGRADE_NOTICE_CHOOSE, scNoticeChoose = Choose(killer) });
            }
            After(mGame.ReliveSeconds * 1000, () =>
            {
                if (Fighters.Contains(dead))
                    Relive(dead);
            });
        }

        // The properties a level-up lets it choose from, each at the level it would reach.
        public CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC Choose(Fighter f)
        {
            var choose = new CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC();
            foreach (PropUpgradeRow r in mGame.PropUpgrades.Take(3))
                choose.szUpGradeList.Add(new UpGradeUnit { iUpgradeId = r.mID, iLv = f.Player.BattleUpgrades.Count(id => id == r.mID) + 1 });
            return choose;
        }

        // Back at its spawn point with full HP and bullets; in another tank (a new handle, told as it appears to the others)
        // if its player changed it.
        void Relive(Fighter f)
        {
            int old = f.Handle;
            TankInfo next = f.NextTank != f.TankID ? f.Player?.Tanks.FirstOrDefault(t => t.iTankID == f.NextTank) : null;
            if (next != null)
            {
                f.Handle = mNextHandle++;
                Equip(f, next.iTankID, next.iCurSkin, next.iCurShell);
            }
            f.NextTank = 0;
            f.Dead = false;
            f.Hp = f.MaxHp;
            f.Bullets = f.MaxBullets;
            f.X = Spawns[f.Spawn][0];
            f.Z = Spawns[f.Spawn][1];
            ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_RELIVE, scRelive = new CMD_RELIVE_SC { playerInfo = Base(f), szPlayerList = Appear(f), entityOldHandle = old, entityNewHandle = f.Handle } });
        }

        // The watchers of the battle and of each player, told to its players and to the watchers (of the player followed).
        public void SpectatorCount()
        {
            foreach (Player p in Fighters.Select(f => f.Player).Where(p => p != null).Concat(Watchers.Keys).ToList())
            {
                Player watched = Watchers.TryGetValue(p, out Player w) ? w : p;
                p.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_UPDATE_SPECTATOR_COUNT, scSpectatorCount = new CMD_UPDATE_SPECTATOR_COUNT_SC { iGameWatchCount = Watchers.Count, iPlayerWatchCount = Watchers.Values.Count(o => o == watched) } });
            }
        }
    }
}
