/*
 * Message types for protobuf-net. Each one derives from Extensible, whose field values are read
 * and written by field number through Extensible.AppendValue and Extensible.GetValue. A nested
 * type is named through its outer type, for example SCBattleResult.Action.TargetDetail.
 */
using ProtoBuf;

// The game's messages, one class each, nested as the model's keys name them. No code reads a
// field by name, so a message declares none: as an Extensible it keeps every field it is sent
// and writes them back unchanged.
namespace sanguoprotocol {
    /// <summary>
    /// point2 and CSTroopsBuzhenInfo.vector2 are separate, unrelated types.
    /// </summary>
    public class point2 : Extensible { }
    /// <summary>
    /// SYSLogin fills this message with AppendValue: field 1 is the game uid, field 2 is the SDK
    /// uid and field 3 is the login type. It then serializes the message with sanguoSerializer.
    /// </summary>
    public class NCSLogin : Extensible { }
    /// <summary>
    /// SYSLogin deserializes the server's reply into this type and reads field 1 as an int with
    /// GetValue.
    /// </summary>
    public class NSCLogin : Extensible { }
    public class NEnterGame : Extensible { }
    public class CSLogout : Extensible { }
    public class SCViewPositionDiffData : Extensible { }
    public class SCViewPlayerRemoveList : Extensible { }
    public class RemotePlayerInfo : Extensible { }
    public class ShrinkedCard : Extensible { }
    public class SCRemotePlayerDetailedInfo : Extensible { }
    public class SCViewPlayerAddList : Extensible { }
    public class CSMove : Extensible { }
    public class CSBattle : Extensible { }
    /// <summary>
    /// Inside SCBattleResult and its nested types, the simple name Action means
    /// SCBattleResult.Action rather than System.Action; a delegate there needs the full name
    /// System.Action.
    /// </summary>
    public class SCBattleResult : Extensible {
        public class Action : Extensible {
            public class TargetDetail : Extensible { }
        }
        /// <summary>
        /// SCBattleResult.Frame is a separate type and shares nothing with any other Frame.
        /// </summary>
        public class Frame : Extensible { }
    }
    public class SCDataUser : Extensible { }
    public class SCDataLevels : Extensible { }
    public class SCDataSoldiresTech : Extensible {
        /// <summary>
        /// The One* nested types here and in SCDataTroops and SCDataCards are reached only through
        /// their outer type names.
        /// </summary>
        public class OneSoldireTech : Extensible { }
    }
    public class CSTechClean : Extensible { }
    public class SCDataTroops : Extensible {
        public class OneTroop : Extensible { }
    }
    public class SCDataCards : Extensible {
        public class OneCard : Extensible { }
    }
    public class OneMagicWeapon : Extensible { }
    public class SCDataMagicWeapons : Extensible { }
    public class SCTopItem : Extensible { }
    public class SCTopList : Extensible { }
    public class CSTroopsBuzhenInfo : Extensible {
        public class vector2 : Extensible { }
    }
    public class CSTroopsSetSkillPriority : Extensible { }
    public class CSTroopsRoleChanged : Extensible { }
    public class CSHeartBeat : Extensible { }
    public class CSTaskFinished : Extensible { }
    public class SCDataMyTasks : Extensible { }
    public class CSSoldireTechUpgrade : Extensible { }
    public class SCDataMyAssets : Extensible { }
    public class OneSpecialLot : Extensible { }
    public class SCDataSpecialLotterys : Extensible { }
    public class CSCardDecompose : Extensible { }
    public class CSCardUpgrade : Extensible { }
    public class CSCardAdvanced : Extensible { }
    public class SCCardAdvSuccessResult : Extensible { }
    public class CSLotteryCard : Extensible { }
    public class SCLotteryCard : Extensible { }
    public class CSCardSmritiRequest : Extensible { }
    public class CSCardAdvStarRequest : Extensible { }
    public class CSCardCompoundRequest : Extensible { }
    public class CSCreateChar : Extensible { }
    public class SCCreateCharResult : Extensible { }
    public class CSPickFirstCard : Extensible { }
    public class CSReqShopBuy : Extensible { }
    public class SCShopCardData : Extensible { }
    public class SCRechargeReward : Extensible { }
    public class SCDataGuide : Extensible { }
    public class CSFinishGuide : Extensible { }
    public class SCTuituRewardAsset : Extensible { }
    public class CSDailyFreeDiamond : Extensible { }
    public class CSAdventureRequest : Extensible { }
    public class SCAdventureResult : Extensible { }
    public class SCTimeAdventureInit : Extensible {
        public class OneTimeAdventure : Extensible { }
    }
    public class SCAdventureArchive : Extensible {
        public class SCOneTimeAdventure : Extensible { }
    }
    public class CSOpenResUnit : Extensible { }
    public class CSHarvestResUnit : Extensible { }
    public class CSSetResUnitAttribute : Extensible { }
    public class SCResourceProduceAsset : Extensible {
        public class ResUnit : Extensible { }
    }
    public class LimitAsset : Extensible { }
    public class EnemyItem : Extensible { }
    public class EnemyAsset : Extensible { }
    public class ReservedDataAsset : Extensible { }
    public class ChallengeDataAsset : Extensible { }
    public class CSChallengeIndex : Extensible { }
    public class CSPvPFindTarget : Extensible { }
    public class SCPVPBattleRankInfo : Extensible { }
    public class SPvPWarriorInfo : Extensible { }
    public class SCPvPInfo : Extensible { }
    public class CSStartPvP : Extensible { }
    public class GameEvent : Extensible { }
    public class WarriorDesc : Extensible { }
    public class DamageParams : Extensible { }
    public class SkillDesc : Extensible { }
    public class SkillDescList : Extensible { }
    /// <summary>
    /// A file that imports both System.IO and sanguoprotocol and names Path gets an ambiguous
    /// reference, so it has to write System.IO.Path or sanguoprotocol.Path.
    /// </summary>
    public class Path : Extensible { }
    public class PathList : Extensible { }
    public class MiliRestraint : Extensible { }
    public class SpecialAttack : Extensible {
        /// <summary>
        /// SpecialAttack.Item, Zhanfa.Item and SkillCastQueue.Item are three distinct types that
        /// share one simple name.
        /// </summary>
        public class Item : Extensible { }
    }
    public class Zhanfa : Extensible {
        public class Item : Extensible { }
    }
    public class SkillCastQueue : Extensible {
        public class Item : Extensible { }
    }
    public class TechRestraint : Extensible { }
    public class BattleTroop : Extensible { }
    public class BattleData : Extensible { }
    public class TroopAbstract : Extensible { }
    public class BattleAbstract : Extensible { }
    public class PVPRegister : Extensible { }
    public class BattleInfo : Extensible { }
    public class CSReqBuyGoods : Extensible { }
    public class SCRltBuyGoods : Extensible { }
    public class GMCommand : Extensible { }
    public class ActivityPlayerData : Extensible { }
    public class ActivityAsset : Extensible { }
    public class AccumulationActivityPlayerData : Extensible { }
    public class AccumulationActivityAsset : Extensible { }
    public class ActivityInfoData : Extensible { }
    public class ActivityInfo : Extensible { }
    public class MailAffixData : Extensible { }
    public class MailBaseData : Extensible { }
    public class MailBaseAesst : Extensible { }
    public class OneAttachment : Extensible { }
    public class MailForm : Extensible { }
    public class OneMailAsset : Extensible { }
    public class MailAssets : Extensible { }
    public class MailRewards : Extensible { }
    public class FriendData : Extensible { }
    public class FriendAesst : Extensible { }
    public class FriendReqList : Extensible { }
    public class InviteAesst : Extensible { }
    public class ArenaAesst : Extensible { }
    public class ArenaBattleInfo : Extensible { }
    public class ArenaTotalRankData : Extensible { }
    public class ArenaTotalRank : Extensible { }
    public class ArenaBattleInfoData : Extensible { }
    public class ArenaBattleRecordInfo : Extensible { }
    public class ClientInfo : Extensible { }
    public class ClientIdentifyInfo : Extensible { }
    public class IdentifyInfo : Extensible { }
    public class GMLoginRequest : Extensible { }
    public class GMCharSet : Extensible { }
    public class GMLoginResult : Extensible { }
    public class GMClientUpdateRequest : Extensible { }
    public class GMServerUpdateResult : Extensible { }
    public class GameConnectGMRequest : Extensible { }
    public class GMMailFileCreate : Extensible { }
    public class GMMailFileData : Extensible { }
    public class GMMailFileEnd : Extensible { }
    public class GMDealResult : Extensible { }
    public class GMPlayerCardQuery : Extensible { }
    public class GMPlayerCardQueryResult : Extensible { }
    public class GMPlayerDiamondQuery : Extensible { }
    public class GMPlayerDiamondQueryResult : Extensible {
        /// <summary>
        /// This type and GMPlayerAssetQueryResult.GMOnePlayerAsset are nested, so they are written
        /// with their outer type's name.
        /// </summary>
        public class GMOnePlayerDiamondQueryResult : Extensible { }
    }
    public class GMPlayerAssetQuery : Extensible { }
    public class GMPlayerAssetQueryResult : Extensible {
        public class GMOnePlayerAsset : Extensible { }
    }
    public class GMPlatformAccountQuery : Extensible { }
    public class GMPlatformAccountQueryResult : Extensible { }
    public class SCYellowBattlePlayerRecord : Extensible { }
    public class SCYellowBattleActivityInfo : Extensible { }
    public class SCYellowBattlePlayerInfo : Extensible { }
    public class SCYellowBattleOneNotice : Extensible { }
    public class SCYellowBattleNotices : Extensible { }
    public class ChatMsg : Extensible { }
    public class CSCharActive : Extensible { }
    public class SCPositionAsset : Extensible { }
    public class SCRechargeBackAsset : Extensible { }
    public class SCLunaCardData : Extensible { }
    public class SCLunaCardAsset : Extensible { }
    public class SCGiftPackageBuyCount : Extensible { }
    public class SCGiftPackageRefresh : Extensible { }
    public class SCGiftPackageLoginRecord : Extensible { }
    public class SCGiftPackgeAsset : Extensible { }
    public class RepeatBattleResult : Extensible { }
    public class RepeatBattleResultList : Extensible { }
    public class GuildApplicantInfo : Extensible { }
    public class GuildDetailInfo : Extensible { }
    public class GuildMemberInfo : Extensible { }
    public class GuildNewsInfo : Extensible { }
    public class SCGuildList : Extensible { }
    public class CSReqCreateGuild : Extensible { }
    public class SCCreateGuild : Extensible { }
    public class CSReqApplyGuild : Extensible { }
    public class SCApplyGuild : Extensible { }
    public class SCGuildBaseInfo : Extensible { }
    public class SCReqGuildMemberList : Extensible { }
    public class CSReqDonateToGuild : Extensible { }
    public class SCDonateToGuild : Extensible { }
    public class SCQuitGuild : Extensible { }
    public class CSReqModifyGuildDesc : Extensible { }
    public class SCModifyGuildDesc : Extensible { }
    public class SCDismissGuild : Extensible { }
    public class CSReqPassGuildApplicant : Extensible { }
    public class SCGetGuildTech : Extensible { }
    public class CSReqVisitGuildMember : Extensible { }
    public class SCVisitGuildMember : Extensible { }
    public class CSReqKickoffGuildMember : Extensible { }
    public class CSReqViceMasterTitleChange : Extensible { }
    public class SCViceMasterTitleChange : Extensible { }
    public class SCGuildActivityInfo : Extensible { }
    public class SCGainRewardJubaopen : Extensible { }
    public class SCReqGuildApplicants : Extensible { }
    public class SCReqGuildNews : Extensible { }
    public class SCGuildMemberInfo : Extensible { }
    public class CSReqModifyGuildNotice : Extensible { }
    public class SCModifyGuildNotice : Extensible { }
    public class CompetitorData : Extensible { }
    public class CompetitorInfo : Extensible { }
    public class GuildHuangjinRankingNode : Extensible { }
    public class SCGuildHuangjinRankingInfo : Extensible { }
    public class AccreditCardRequestNode : Extensible { }
    public class CSReqAccreditCard : Extensible { }
    public class AccreditCardNode : Extensible { }
    public class AccreditMapNode : Extensible { }
    public class SCAccreditCardInfo : Extensible { }
    public class CSReqCompleteEvent : Extensible { }
    public class SCNotifyEventShow : Extensible { }
    public class CSReqGetCompleteEventRewards : Extensible { }
    public class SCAccreditEventList : Extensible { }
    public class SCCardTransferInfo : Extensible { }
    public class SCTransferCardToBlood : Extensible { }
    public class CardTransferBloodRankingNode : Extensible { }
    public class SCCardTransferBloodRankingList : Extensible { }
    public class CardTransferBloodNode : Extensible { }
    public class SCHammerBeat : Extensible { }
    public class SCCardTransferBloodFeedList : Extensible { }
    public class RepeatChallengeResult : Extensible { }
    public class RepeatChallengeResultList : Extensible { }
    public class GuildWarBidSimpleNode : Extensible { }
    public class GuildWarBidFeedNode : Extensible { }
    public class SCGetAllGuildWarBidInfo : Extensible { }
    public class CSReqBidForGuildWar : Extensible { }
    public class SCBidForGuildWar : Extensible { }
    public class BuildingPlayerNode : Extensible { }
    public class GuildWarPlayerState : Extensible { }
    public class GuildWarGuildSimpleInfo : Extensible { }
    public class GuildWarPairNode : Extensible { }
    public class BuildingConquereState : Extensible { }
    public class BuildingStateNode : Extensible { }
    public class GuildWarGlobalInfo : Extensible { }
    public class BuildingBattlePairNode : Extensible { }
    public class GuildWarSingleServerGuilds : Extensible { }
    public class SCGroupServerGuilds : Extensible { }
    public class CSReqGlobalGuildInfo : Extensible { }
    public class SCGlobalGuildInfo : Extensible { }
    public class GuildWarRoundPairNode : Extensible { }
    public class GuildWarMasterCmdNode : Extensible { }
    public class CSReqGuildWarInfo : Extensible { }
    public class SCGuildWarInfo : Extensible { }
    public class CSReqGuildWarPairInfo : Extensible { }
    public class SCGuildWarPairInfo : Extensible { }
    public class CSReqGuildWarGuildBattleInfo : Extensible { }
    public class GuildWarBattleRlt : Extensible { }
    public class SCGuildWarGuildBattleInfo : Extensible { }
    public class GuildWarGuildScore : Extensible { }
    public class SCGuildWarGlobalGuildRanking : Extensible { }
    public class GuildWarPlayerScore : Extensible { }
    public class SCGuildWarGlobalPlayerRanking : Extensible { }
    public class CSReqGuildWarAct : Extensible { }
    public class SCViewBuilding : Extensible { }
    public class CSReqGuildWarRoundGuildPlayerRanking : Extensible { }
    public class SCGuildWarRoundGuildPlayerRanking : Extensible { }
    public class CSReqGuildWarRoundGlobalPlayerRanking : Extensible { }
    public class SCGuildWarRoundGlobalPlayerRanking : Extensible { }
    public class GuildWarBattleFeed : Extensible { }
    public class CSReqGuildWarBattleFeed : Extensible { }
    public class SCGuildWarBattleFeed : Extensible { }
    public class SCNotifyPlayerBattle : Extensible { }
    public class SCNotifyBuildingConquereState : Extensible { }
    public class SCNotifyBuildingState : Extensible { }
    public class SCNotifyGuildWarPlayerState : Extensible { }
    public class SCNotifyGuildWarStage : Extensible { }
    public class SCNotifyGuildWarBattleRlt : Extensible { }
    public class CSReqGuildWarMasterCmd : Extensible { }
    public class SCGuildWarMasterCmd : Extensible { }
    public class SSReqGuildWarAct : Extensible { }
    public class SSNotifyBuildingState : Extensible { }
    public class SSNotifyGuildWarPlayerState : Extensible { }
    public class SSNotifyGuildWarStage : Extensible { }
    public class SSNotifyPlayerBattle : Extensible { }
    public class SSNotifyBuildingConquereState : Extensible { }
    public class SSNotifyGuildWarBattleRlt : Extensible { }
    public class GuildWarGuildRanking : Extensible { }
    public class SSNotifyGuildWarRanking : Extensible { }
    public class SSNotifyGuildWarBattleFeed : Extensible { }
    public class SSReqBuyBattleCount : Extensible { }
    public class GiftPackageReq : Extensible { }
    public class GiftPackageRsp : Extensible { }
    /// <summary>
    /// The enum has no members, so its default is 0, and a cast such as (EPlayerAssetType)7 still
    /// holds any Int32 value.
    /// </summary>
    public class GiftPackageBuyCountReset : Extensible { }
    /// <summary>
    /// Asset kinds of the GM asset queries, sent as an Int32 (key 148). No code names a member.
    /// </summary>
    public enum EPlayerAssetType {
    }
}
