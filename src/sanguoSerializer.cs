/*
 * Reads protobuf-net data for the sanguoprotocol message types, picking the reader by an integer
 * type key. The protobuf-net runtime calls Deserialize with the key for a type, the instance it
 * already holds (possibly null) and the ProtoReader to read from. A switch maps each key to a cast
 * of that instance and a call to the matching static Read overload of this class. Keys run without
 * gaps from 0 to 284, and any other key returns null. Key 148 alone goes through a helper that
 * checks for a null instance before casting to EPlayerAssetType.
 */
using sanguoprotocol;
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class sanguoSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Overrides the protobuf-net TypeModel hook that reads one object of the type the key names.
    /// The cast in each case does two jobs. If val is a non-null object of another type, the cast
    /// throws InvalidCastException before anything is read. The cast's static type also decides
    /// which Read overload the compiler binds. So the key, the cast and the Read overload must all
    /// name the same type, or the data is parsed with another type's layout.
    /// </summary>
    protected override object Deserialize(int key, object val, ProtoBuf.ProtoReader source) {
        // The switch tests only key and never looks at val's runtime type, so a null val still
        // reaches the reader for the keyed type. For example, key 11 with a null val casts null to
        // CSMove, which succeeds when CSMove is a class, and then calls the CSMove overload of
        // Read. The object that overload returns is passed back unchanged.
        switch (key) {
        // Each number is tied to exactly one type. Renumbering a case without also changing the
        // key the model gives that type sends the type's bytes to a different Read overload. The
        // mismatch then shows up as a cast failure or as misparsed fields, not as a clear error.
        case 0: return Read((point2)val, source);
        case 1: return Read((NCSLogin)val, source);
        case 2: return Read((NSCLogin)val, source);
        case 3: return Read((NEnterGame)val, source);
        // Nested types get their own keys, separate from the type that encloses them.
        // SCBattleResult is key 13, its nested Action is 14, and Action's own nested TargetDetail
        // is 15. Each is read through its own case and overload, not through the enclosing type's
        // case.
        case 4: return Read((CSLogout)val, source);
        case 5: return Read((SCViewPositionDiffData)val, source);
        // Frame is nested in SCBattleResult like Action, but its key comes after
        // Action.TargetDetail's. Nested types are not all grouped under their outer type, so a key
        // has to be looked up here rather than worked out from nesting.
        case 6: return Read((SCViewPlayerRemoveList)val, source);
        case 7: return Read((RemotePlayerInfo)val, source);
        case 8: return Read((ShrinkedCard)val, source);
        case 9: return Read((SCRemotePlayerDetailedInfo)val, source);
        case 10: return Read((SCViewPlayerAddList)val, source);
        case 11: return Read((CSMove)val, source);
        case 12: return Read((CSBattle)val, source);
        case 13: return Read((SCBattleResult)val, source);
        case 14: return Read((SCBattleResult.Action)val, source);
        case 15: return Read((SCBattleResult.Action.TargetDetail)val, source);
        case 16: return Read((SCBattleResult.Frame)val, source);
        case 17: return Read((SCDataUser)val, source);
        case 18: return Read((SCDataLevels)val, source);
        case 19: return Read((SCDataSoldiresTech)val, source);
        case 20: return Read((SCDataSoldiresTech.OneSoldireTech)val, source);
        case 21: return Read((CSTechClean)val, source);
        case 22: return Read((SCDataTroops)val, source);
        case 23: return Read((SCDataTroops.OneTroop)val, source);
        case 24: return Read((SCDataCards)val, source);
        case 25: return Read((SCDataCards.OneCard)val, source);
        case 26: return Read((OneMagicWeapon)val, source);
        case 27: return Read((SCDataMagicWeapons)val, source);
        case 28: return Read((SCTopItem)val, source);
        case 29: return Read((SCTopList)val, source);
        case 30: return Read((CSTroopsBuzhenInfo)val, source);
        case 31: return Read((CSTroopsBuzhenInfo.vector2)val, source);
        case 32: return Read((CSTroopsSetSkillPriority)val, source);
        case 33: return Read((CSTroopsRoleChanged)val, source);
        case 34: return Read((CSHeartBeat)val, source);
        case 35: return Read((CSTaskFinished)val, source);
        case 36: return Read((SCDataMyTasks)val, source);
        case 37: return Read((CSSoldireTechUpgrade)val, source);
        case 38: return Read((SCDataMyAssets)val, source);
        case 39: return Read((OneSpecialLot)val, source);
        case 40: return Read((SCDataSpecialLotterys)val, source);
        case 41: return Read((CSCardDecompose)val, source);
        case 42: return Read((CSCardUpgrade)val, source);
        case 43: return Read((CSCardAdvanced)val, source);
        case 44: return Read((SCCardAdvSuccessResult)val, source);
        case 45: return Read((CSLotteryCard)val, source);
        case 46: return Read((SCLotteryCard)val, source);
        case 47: return Read((CSCardSmritiRequest)val, source);
        case 48: return Read((CSCardAdvStarRequest)val, source);
        case 49: return Read((CSCardCompoundRequest)val, source);
        case 50: return Read((CSCreateChar)val, source);
        case 51: return Read((SCCreateCharResult)val, source);
        case 52: return Read((CSPickFirstCard)val, source);
        case 53: return Read((CSReqShopBuy)val, source);
        case 54: return Read((SCShopCardData)val, source);
        case 55: return Read((SCRechargeReward)val, source);
        case 56: return Read((SCDataGuide)val, source);
        case 57: return Read((CSFinishGuide)val, source);
        case 58: return Read((SCTuituRewardAsset)val, source);
        case 59: return Read((CSDailyFreeDiamond)val, source);
        case 60: return Read((CSAdventureRequest)val, source);
        case 61: return Read((SCAdventureResult)val, source);
        case 62: return Read((SCTimeAdventureInit)val, source);
        case 63: return Read((SCTimeAdventureInit.OneTimeAdventure)val, source);
        case 64: return Read((SCAdventureArchive)val, source);
        case 65: return Read((SCAdventureArchive.SCOneTimeAdventure)val, source);
        case 66: return Read((CSOpenResUnit)val, source);
        case 67: return Read((CSHarvestResUnit)val, source);
        case 68: return Read((CSSetResUnitAttribute)val, source);
        case 69: return Read((SCResourceProduceAsset)val, source);
        case 70: return Read((SCResourceProduceAsset.ResUnit)val, source);
        case 71: return Read((LimitAsset)val, source);
        case 72: return Read((EnemyItem)val, source);
        case 73: return Read((EnemyAsset)val, source);
        case 74: return Read((ReservedDataAsset)val, source);
        case 75: return Read((ChallengeDataAsset)val, source);
        case 76: return Read((CSChallengeIndex)val, source);
        case 77: return Read((CSPvPFindTarget)val, source);
        case 78: return Read((SCPVPBattleRankInfo)val, source);
        case 79: return Read((SPvPWarriorInfo)val, source);
        case 80: return Read((SCPvPInfo)val, source);
        case 81: return Read((CSStartPvP)val, source);
        case 82: return Read((GameEvent)val, source);
        case 83: return Read((WarriorDesc)val, source);
        case 84: return Read((DamageParams)val, source);
        case 85: return Read((SkillDesc)val, source);
        case 86: return Read((SkillDescList)val, source);
        case 87: return Read((Path)val, source);
        case 88: return Read((PathList)val, source);
        case 89: return Read((MiliRestraint)val, source);
        case 90: return Read((SpecialAttack)val, source);
        case 91: return Read((SpecialAttack.Item)val, source);
        case 92: return Read((Zhanfa)val, source);
        case 93: return Read((Zhanfa.Item)val, source);
        case 94: return Read((SkillCastQueue)val, source);
        // Key numbers don't follow name prefixes. GMCommand is key 105, while most other
        // GM-prefixed types sit between 133 and 153. Server-to-server SS types follow at 271 and
        // later. All of them are read the same way, with no handling specific to a prefix.
        case 95: return Read((SkillCastQueue.Item)val, source);
        case 96: return Read((TechRestraint)val, source);
        case 97: return Read((BattleTroop)val, source);
        case 98: return Read((BattleData)val, source);
        case 99: return Read((TroopAbstract)val, source);
        case 100: return Read((BattleAbstract)val, source);
        case 101: return Read((PVPRegister)val, source);
        case 102: return Read((BattleInfo)val, source);
        case 103: return Read((CSReqBuyGoods)val, source);
        case 104: return Read((SCRltBuyGoods)val, source);
        case 105: return Read((GMCommand)val, source);
        case 106: return Read((ActivityPlayerData)val, source);
        case 107: return Read((ActivityAsset)val, source);
        case 108: return Read((AccumulationActivityPlayerData)val, source);
        case 109: return Read((AccumulationActivityAsset)val, source);
        case 110: return Read((ActivityInfoData)val, source);
        case 111: return Read((ActivityInfo)val, source);
        case 112: return Read((MailAffixData)val, source);
        case 113: return Read((MailBaseData)val, source);
        case 114: return Read((MailBaseAesst)val, source);
        case 115: return Read((OneAttachment)val, source);
        case 116: return Read((MailForm)val, source);
        case 117: return Read((OneMailAsset)val, source);
        case 118: return Read((MailAssets)val, source);
        case 119: return Read((MailRewards)val, source);
        case 120: return Read((FriendData)val, source);
        case 121: return Read((FriendAesst)val, source);
        case 122: return Read((FriendReqList)val, source);
        case 123: return Read((InviteAesst)val, source);
        case 124: return Read((ArenaAesst)val, source);
        case 125: return Read((ArenaBattleInfo)val, source);
        case 126: return Read((ArenaTotalRankData)val, source);
        case 127: return Read((ArenaTotalRank)val, source);
        case 128: return Read((ArenaBattleInfoData)val, source);
        case 129: return Read((ArenaBattleRecordInfo)val, source);
        case 130: return Read((ClientInfo)val, source);
        case 131: return Read((ClientIdentifyInfo)val, source);
        case 132: return Read((IdentifyInfo)val, source);
        case 133: return Read((GMLoginRequest)val, source);
        case 134: return Read((GMCharSet)val, source);
        case 135: return Read((GMLoginResult)val, source);
        case 136: return Read((GMClientUpdateRequest)val, source);
        // This nested result type, key 147, uses the inline cast like the others. The entry right
        // after it is the one case that doesn't.
        case 137: return Read((GMServerUpdateResult)val, source);
        case 138: return Read((GameConnectGMRequest)val, source);
        case 139: return Read((GMMailFileCreate)val, source);
        case 140: return Read((GMMailFileData)val, source);
        case 141: return Read((GMMailFileEnd)val, source);
        case 142: return Read((GMDealResult)val, source);
        case 143: return Read((GMPlayerCardQuery)val, source);
        case 144: return Read((GMPlayerCardQueryResult)val, source);
        case 145: return Read((GMPlayerDiamondQuery)val, source);
        case 146: return Read((GMPlayerDiamondQueryResult)val, source);
        case 147: return Read((GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult)val, source);
        // Key 148 is the only case that doesn't cast inline. It hands val over as an untyped
        // object so the helper can test for null first. With the inline pattern, casting null to
        // EPlayerAssetType would throw NullReferenceException if that type is a value type,
        // because unboxing null fails.
        case 148: return _148(val, source);
        // Normal dispatch resumes here. Keys 149 to 151 are the asset query request, its result
        // and the result's nested per-player entry, each read through its own overload.
        case 149: return Read((GMPlayerAssetQuery)val, source);
        case 150: return Read((GMPlayerAssetQueryResult)val, source);
        case 151: return Read((GMPlayerAssetQueryResult.GMOnePlayerAsset)val, source);
        case 152: return Read((GMPlatformAccountQuery)val, source);
        case 153: return Read((GMPlatformAccountQueryResult)val, source);
        case 154: return Read((SCYellowBattlePlayerRecord)val, source);
        case 155: return Read((SCYellowBattleActivityInfo)val, source);
        case 156: return Read((SCYellowBattlePlayerInfo)val, source);
        case 157: return Read((SCYellowBattleOneNotice)val, source);
        case 158: return Read((SCYellowBattleNotices)val, source);
        case 159: return Read((ChatMsg)val, source);
        case 160: return Read((CSCharActive)val, source);
        case 161: return Read((SCPositionAsset)val, source);
        case 162: return Read((SCRechargeBackAsset)val, source);
        case 163: return Read((SCLunaCardData)val, source);
        case 164: return Read((SCLunaCardAsset)val, source);
        case 165: return Read((SCGiftPackageBuyCount)val, source);
        case 166: return Read((SCGiftPackageRefresh)val, source);
        case 167: return Read((SCGiftPackageLoginRecord)val, source);
        case 168: return Read((SCGiftPackgeAsset)val, source);
        case 169: return Read((RepeatBattleResult)val, source);
        case 170: return Read((RepeatBattleResultList)val, source);
        case 171: return Read((GuildApplicantInfo)val, source);
        case 172: return Read((GuildDetailInfo)val, source);
        case 173: return Read((GuildMemberInfo)val, source);
        case 174: return Read((GuildNewsInfo)val, source);
        case 175: return Read((SCGuildList)val, source);
        case 176: return Read((CSReqCreateGuild)val, source);
        case 177: return Read((SCCreateGuild)val, source);
        case 178: return Read((CSReqApplyGuild)val, source);
        case 179: return Read((SCApplyGuild)val, source);
        case 180: return Read((SCGuildBaseInfo)val, source);
        case 181: return Read((SCReqGuildMemberList)val, source);
        case 182: return Read((CSReqDonateToGuild)val, source);
        case 183: return Read((SCDonateToGuild)val, source);
        case 184: return Read((SCQuitGuild)val, source);
        case 185: return Read((CSReqModifyGuildDesc)val, source);
        case 186: return Read((SCModifyGuildDesc)val, source);
        case 187: return Read((SCDismissGuild)val, source);
        case 188: return Read((CSReqPassGuildApplicant)val, source);
        case 189: return Read((SCGetGuildTech)val, source);
        case 190: return Read((CSReqVisitGuildMember)val, source);
        case 191: return Read((SCVisitGuildMember)val, source);
        case 192: return Read((CSReqKickoffGuildMember)val, source);
        case 193: return Read((CSReqViceMasterTitleChange)val, source);
        case 194: return Read((SCViceMasterTitleChange)val, source);
        case 195: return Read((SCGuildActivityInfo)val, source);
        case 196: return Read((SCGainRewardJubaopen)val, source);
        case 197: return Read((SCReqGuildApplicants)val, source);
        case 198: return Read((SCReqGuildNews)val, source);
        case 199: return Read((SCGuildMemberInfo)val, source);
        case 200: return Read((CSReqModifyGuildNotice)val, source);
        case 201: return Read((SCModifyGuildNotice)val, source);
        case 202: return Read((CompetitorData)val, source);
        case 203: return Read((CompetitorInfo)val, source);
        case 204: return Read((GuildHuangjinRankingNode)val, source);
        case 205: return Read((SCGuildHuangjinRankingInfo)val, source);
        case 206: return Read((AccreditCardRequestNode)val, source);
        case 207: return Read((CSReqAccreditCard)val, source);
        case 208: return Read((AccreditCardNode)val, source);
        case 209: return Read((AccreditMapNode)val, source);
        case 210: return Read((SCAccreditCardInfo)val, source);
        case 211: return Read((CSReqCompleteEvent)val, source);
        case 212: return Read((SCNotifyEventShow)val, source);
        case 213: return Read((CSReqGetCompleteEventRewards)val, source);
        case 214: return Read((SCAccreditEventList)val, source);
        case 215: return Read((SCCardTransferInfo)val, source);
        case 216: return Read((SCTransferCardToBlood)val, source);
        case 217: return Read((CardTransferBloodRankingNode)val, source);
        case 218: return Read((SCCardTransferBloodRankingList)val, source);
        case 219: return Read((CardTransferBloodNode)val, source);
        case 220: return Read((SCHammerBeat)val, source);
        case 221: return Read((SCCardTransferBloodFeedList)val, source);
        case 222: return Read((RepeatChallengeResult)val, source);
        case 223: return Read((RepeatChallengeResultList)val, source);
        case 224: return Read((GuildWarBidSimpleNode)val, source);
        case 225: return Read((GuildWarBidFeedNode)val, source);
        case 226: return Read((SCGetAllGuildWarBidInfo)val, source);
        case 227: return Read((CSReqBidForGuildWar)val, source);
        case 228: return Read((SCBidForGuildWar)val, source);
        case 229: return Read((BuildingPlayerNode)val, source);
        case 230: return Read((GuildWarPlayerState)val, source);
        case 231: return Read((GuildWarGuildSimpleInfo)val, source);
        case 232: return Read((GuildWarPairNode)val, source);
        case 233: return Read((BuildingConquereState)val, source);
        case 234: return Read((BuildingStateNode)val, source);
        case 235: return Read((GuildWarGlobalInfo)val, source);
        case 236: return Read((BuildingBattlePairNode)val, source);
        case 237: return Read((GuildWarSingleServerGuilds)val, source);
        case 238: return Read((SCGroupServerGuilds)val, source);
        case 239: return Read((CSReqGlobalGuildInfo)val, source);
        case 240: return Read((SCGlobalGuildInfo)val, source);
        case 241: return Read((GuildWarRoundPairNode)val, source);
        case 242: return Read((GuildWarMasterCmdNode)val, source);
        case 243: return Read((CSReqGuildWarInfo)val, source);
        case 244: return Read((SCGuildWarInfo)val, source);
        case 245: return Read((CSReqGuildWarPairInfo)val, source);
        case 246: return Read((SCGuildWarPairInfo)val, source);
        case 247: return Read((CSReqGuildWarGuildBattleInfo)val, source);
        case 248: return Read((GuildWarBattleRlt)val, source);
        case 249: return Read((SCGuildWarGuildBattleInfo)val, source);
        case 250: return Read((GuildWarGuildScore)val, source);
        case 251: return Read((SCGuildWarGlobalGuildRanking)val, source);
        case 252: return Read((GuildWarPlayerScore)val, source);
        case 253: return Read((SCGuildWarGlobalPlayerRanking)val, source);
        case 254: return Read((CSReqGuildWarAct)val, source);
        case 255: return Read((SCViewBuilding)val, source);
        case 256: return Read((CSReqGuildWarRoundGuildPlayerRanking)val, source);
        case 257: return Read((SCGuildWarRoundGuildPlayerRanking)val, source);
        case 258: return Read((CSReqGuildWarRoundGlobalPlayerRanking)val, source);
        case 259: return Read((SCGuildWarRoundGlobalPlayerRanking)val, source);
        case 260: return Read((GuildWarBattleFeed)val, source);
        // From here to 281 the types carry the SS prefix, except 278. They go through the same
        // cast-and-Read pattern as the CS and SC messages above, so adding one needs nothing
        // beyond a new case.
        case 261: return Read((CSReqGuildWarBattleFeed)val, source);
        case 262: return Read((SCGuildWarBattleFeed)val, source);
        case 263: return Read((SCNotifyPlayerBattle)val, source);
        case 264: return Read((SCNotifyBuildingConquereState)val, source);
        case 265: return Read((SCNotifyBuildingState)val, source);
        case 266: return Read((SCNotifyGuildWarPlayerState)val, source);
        case 267: return Read((SCNotifyGuildWarStage)val, source);
        case 268: return Read((SCNotifyGuildWarBattleRlt)val, source);
        case 269: return Read((CSReqGuildWarMasterCmd)val, source);
        case 270: return Read((SCGuildWarMasterCmd)val, source);
        case 271: return Read((SSReqGuildWarAct)val, source);
        case 272: return Read((SSNotifyBuildingState)val, source);
        case 273: return Read((SSNotifyGuildWarPlayerState)val, source);
        case 274: return Read((SSNotifyGuildWarStage)val, source);
        case 275: return Read((SSNotifyPlayerBattle)val, source);
        case 276: return Read((SSNotifyBuildingConquereState)val, source);
        case 277: return Read((SSNotifyGuildWarBattleRlt)val, source);
        case 278: return Read((GuildWarGuildRanking)val, source);
        case 279: return Read((SSNotifyGuildWarRanking)val, source);
        case 280: return Read((SSNotifyGuildWarBattleFeed)val, source);
        case 281: return Read((SSReqBuyBattleCount)val, source);
        case 282: return Read((GiftPackageReq)val, source);
        case 283: return Read((GiftPackageRsp)val, source);
        // Key 284 is the highest handled key. A type added after it would take key 285 and needs
        // its own case here. Otherwise the default branch returns null for it and its data is
        // never read.
        case 284: return Read((GiftPackageBuyCountReset)val, source);
        // Any key outside 0 to 284, negatives included, returns null without calling Read. Nothing
        // is consumed from source on this path.
        default: return null;
        }
    }
    /// <summary>
    /// Helper for key 148. It takes val as object so the null test runs before any conversion to
    /// EPlayerAssetType, and it returns the result of the Read overload that takes that type. It is
    /// static like the Read overloads it calls, and internal, so other code in the assembly can
    /// call it directly with the same arguments Deserialize would pass.
    /// </summary>
    internal static object _148(object val, ProtoBuf.ProtoReader source) {
        // A non-null val is unboxed or cast to EPlayerAssetType. If it holds some other type, this
        // throws InvalidCastException before anything is read from source.
        if (val != null) return Read((EPlayerAssetType)val, source);
        // When val is null, the type's default value is passed to the same Read overload. So the
        // read always gets a typed starting value instead of failing on the null, and the returned
        // object is what Deserialize hands back for key 148.
        return Read(default(EPlayerAssetType), source);
    }
}
