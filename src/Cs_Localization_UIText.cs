/*
 * Maps a numeric text id to a display string in Korean or English, and splices an optional value
 * into the templates that need a number or name. A caller passes the id to the static GetGameText.
 * That method first calls LocalizationManager.SetLanguage, then reads UserInfo.m_szUserLanguage to
 * choose one of two switch statements, and both switches hold the same ids. The chosen switch
 * assigns a local string that starts empty, so an id with no case returns string.Empty instead of
 * failing. The ids fall into blocks by feature: prompts and tab labels, mission titles and goals,
 * shop and buff items, notifications, boss names, weapons, minerals, mines, miners, coupon results
 * and artifact effects.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from MonoBehaviour, so it can be attached to a GameObject, but the lookup is static and
/// needs no instance. For example, Cs_Localization_UITEXT.GetGameText(4) returns "확인" when the
/// language is Korean and "Confirm" otherwise.
/// </summary>
public class Cs_Localization_UITEXT : MonoBehaviour {

	/// <summary>
	/// Public, so Unity serializes it and shows it in the Inspector. GetGameText does not read it,
	/// because a static method cannot reach instance fields. The switches test the method's own
	/// parameter, which has the same name. The ids those switches know are 1–246 and 321–331.
	/// </summary>
	public int m_iTextIndex; 


	/// <summary>
	/// value01 is joined into the templates by plain string concatenation, so callers pass only the
	/// bare number or name and each template supplies the words around it. C# concatenation treats
	/// null as empty, so a null or omitted value01 leaves a gap instead of throwing. For example,
	/// id 15 with no value gives "Lv. Mine Upgrade" in English.
	/// </summary>
	public static string GetGameText (int m_iTextIndex, string value01 = "", string value02 = "", string value03 = "")
	{
		// Runs on every lookup, before UserInfo.m_szUserLanguage is read by the test below.
		// Whatever this call sets on the language setting is therefore in force when this call
		// chooses its branch.
		LocalizationManager.SetLanguage ();

		// Starts as string.Empty, and neither switch has a default case. An id that matches
		// nothing therefore comes back as an empty string, never null. For example, ids 0, 247 and
		// 300 all return "" in both languages, and a label given one of them shows nothing instead
		// of raising an error.
		string strTempStringValue = string.Empty;


		// An exact, case-sensitive match on the whole string, so only "Korean" selects the Korean
		// table. Every other value, including "korean", another language name or null, falls
		// through to the English table. English is thus the fallback for every language except
		// this one.
		if (UserInfo.m_szUserLanguage == "Korean") {

			// This switch and the one in the else branch list the same set of ids. An id added to
			// one table but not the other returns "" in the language that lacks it, so each new
			// text needs a case in both switches.
			switch (m_iTextIndex) {

			// Ids 1–4 are generic prompt texts: the touch prompt, the quit confirmation, and the
			// Cancel and Confirm button labels that dialogs reuse.
			case 1:
				strTempStringValue = "화면을 터치해주세요!";
				break;
			case 2:
				strTempStringValue = "정말로 게임을 종료하시겠습니까?";				
				break;
			case 3:
				strTempStringValue = "취소";
				break;
			case 4: 
				strTempStringValue = "확인";
				break;
			// Ids 5–10 are the six main tab names, in the same order in both tables.
			case 5:
				strTempStringValue = "광산";
				break;
			case 6:
				strTempStringValue = "광부";
				break;
			case 7:
				strTempStringValue = "보스";
				break;
			case 8:
				strTempStringValue = "유물";
				break;
			case 9:
				strTempStringValue = "미션";
				break;
			case 10:
				strTempStringValue = "상점";
				break;
			case 11:
				strTempStringValue = "광물 전체 판매";
				break;
			case 12:
				strTempStringValue = "최대 적재량 :";
				break;
			case 13:
				strTempStringValue = "현재 적재량 :";
				break;
			case 14:
				strTempStringValue = "다음 최대 적재량";
				break;
			case 15:
				// value01 goes between "Lv" and the period with no spaces, so the caller passes
				// just the level number. For example, value01 "3" gives "Lv3. 광산 개발" here and
				// "Lv3. Mine Upgrade" in the English table.
				strTempStringValue = "Lv"+value01+". 광산 개발";
				break;
			case 16:
				strTempStringValue = "(광부 고용 인원 증가, 보물상자 보상 증가)";
				break;
			case 17:
				strTempStringValue = "판매불가";
				break;
			case 18:
				strTempStringValue = "자동판매";
				break;
			case 19:
				strTempStringValue = "판매";
				break;
			case 20:
				strTempStringValue = "광부 고용";
				break;
			case 21:
				strTempStringValue = "강화";
				break;
			case 22:
				strTempStringValue = "진화";
				break;
			case 23:
				strTempStringValue = "전투";
				break;
			case 24:
				strTempStringValue = "보상";
				break;
			case 25:
				strTempStringValue = "진화석";
				break;
			case 26:
				strTempStringValue = "골드";
				break;
			case 27:
				// Ids 27–40 come in title/goal pairs. The odd id is a mission title, and the even
				// id after it is the goal template, which takes the target count or name in
				// value01. 27 with 28 is the first pair and 39 with 40 the last, so the goal for
				// title id t is always t + 1.
				strTempStringValue = "광물 탐험가";
				break;
			case 28:
				strTempStringValue = value01+" 발견";
				break;
			case 29:
				strTempStringValue = "광물 부자";
				break;
			case 30:
				strTempStringValue = "적재량 "+value01+"회 강화";
				break;
			case 31:
				strTempStringValue = "트레져 헌터";
				break;
			case 32:
				strTempStringValue = "보물상자 "+value01+"회 획득";
				break;
			case 33:
				strTempStringValue = "고급 인력소";
				break;
			case 34:
				strTempStringValue = "광부 "+value01+"회 고용";
				break;
			case 35:
				strTempStringValue = "양보단 질";
				break;
			case 36:
				strTempStringValue = "광부 강화 누적 "+value01+"회";
				break;
			case 37:
				strTempStringValue = "킹 슬레이어";
				break;
			case 38:
				strTempStringValue = value01+" 퇴치";
				break;
			case 39:
				strTempStringValue = "보스는 패야 제맛";
				break;
			case 40:
				strTempStringValue = "보스 "+value01+"마리 퇴치";
				break;
			// 321 and 322 follow the same title/goal pattern as 27–40, though their numbers lie
			// far from 40. Where a case sits inside a switch has no effect on lookup, so keeping
			// these beside the other mission texts changes nothing about which id returns what.
			case 321:
				strTempStringValue = "나도 전설의검";
				break;
			case 322:
				strTempStringValue = "무기 강화 누적 "+value01+"회";
				break;
			case 323:
				strTempStringValue = "수정";
				break;
			case 324:
				strTempStringValue = "아이템";
				break;
			case 325:
				// The cap of 3 is written into the text itself. Only the current count arrives in
				// value01, so value01 "2" gives "(2/3)". Changing the cap means editing this
				// literal in both languages.
				strTempStringValue = "3회만 구매 가능합니다 (" + value01 + "/3)";
				break;
			case 326:
				strTempStringValue = "수정 "+value01+"개";
				break;
			case 327:
				strTempStringValue = "무료 충전";
				break;
			case 328:
				// The 3 to 8 range is literal text; nothing in this method draws or checks the
				// random amount.
				strTempStringValue = "3 ~ 8 수정 랜덤 획득";
				break;
			case 329:
				strTempStringValue = "광고 시청";
				break;
			case 330:
				strTempStringValue = "골드 충전";
				break;
			case 331:
				strTempStringValue = "진화석 "+value01+"개";
				break;
			case 41:
				// Ids 41–52 are shop and buff entries. 45–52 come as name/detail pairs, in which
				// the detail line states the duration, the percentage or the multiplier as fixed
				// text. If the effect itself changes, these figures have to be edited by hand in
				// both tables.
				strTempStringValue = value01+" 획득";
				break;
			case 42:
				strTempStringValue = "골드 대량 충전";
				break;
			case 43:
				strTempStringValue = "구매하기";
				break;
			case 44:
				strTempStringValue = "진화석 묶음";
				break;
			case 45:
				strTempStringValue = "전체 이동속도 증가";
				break;
			case 46:
				strTempStringValue = "※ 30분동안 이동속도 +50%";
				break;
			case 47:
				strTempStringValue = "전체 채집량 증가";
				break;
			case 48:
				strTempStringValue = "※ 30분동안 채집량 2배";
				break;
			case 49:
				// The doubled semicolons here, in 50–55 and in the English 49 are empty statements
				// and change nothing.
				strTempStringValue = "전체 채집속도 증가";;
				break;
			case 50:
				strTempStringValue = "※ 30분동안 채집속도 2배";;
				break;
			case 51:
				strTempStringValue = "사기 증가";;
				break;
			case 52:
				strTempStringValue = "※ 30분동안 탈진상태 방지";;
				break;
			case 53:
				strTempStringValue = "골드 획득!";;
				break;
			case 54:
				strTempStringValue = "보물상자에서 골드를 발견하였습니다!";;
				break;
			case 55:
				strTempStringValue = "신규 광물 발견!!";;
				break;
			case 56:
				// In Korean the mineral name in value01 sits in the middle of the sentence; in
				// English it ends the sentence. A caller passes the name alone, and each template
				// places it.
				strTempStringValue = "새로운 광물 "+value01+" 발견하였습니다";
				break;
			case 57:
				strTempStringValue = "신규 보스 발견!!";
				break;
			case 58:
				// The "\n" splits the message over two lines. In Korean the boss name in value01
				// comes before the break, and in English it comes after it, on the second line.
				strTempStringValue = value01 + "\n신규 보스가 나타났습니다!!";
				break;
			case 59:
				strTempStringValue = "보물상자에서 골드덩어리를 발견 하였습니다!\n짧은 광고를 보시고 골드를 획득 하시겠습니까?";
				break;
			case 60:
				// A Korean particle after a noun depends on whether the noun ends in a consonant.
				// Since value01 can be any item name, the text shows both forms, 을(를), instead of
				// choosing one. Case 154 does the same with 이(가).
				strTempStringValue = "보물상자에서 "+value01+"을(를)\n발견하였습니다!";
				break;
			case 61:
				strTempStringValue = "포기";
				break;
			case 62:
				// Offers to spend crystals when an entry is not yet available. 202 is the same
				// first line without the offer, for when no such choice is given.
				strTempStringValue = "지금은 불가능합니다\n수정을 사용해 바로 입장하시겠습니까?";
				break;
			case 63:
				strTempStringValue = "닫기";
				break;
			// Ids 63–69 are labels for menu buttons and for the panels they open.
			case 64:
				strTempStringValue = "옵션";
				break;
			case 65:
				strTempStringValue = "랭킹";
				break;
			case 66:
				strTempStringValue = "업적";
				break;
			case 67:
				strTempStringValue = "쿠폰";
				break;
			case 68:
				strTempStringValue = "광고제거";
				break;
			case 69:
				strTempStringValue = "문의";
				break;
			case 70:
				strTempStringValue = "무기";
				break;
			case 71:
				strTempStringValue = "공격력";
				break;
			case 72:
				strTempStringValue = "치명타 확률";
				break;
			case 73:
				strTempStringValue = "강화 재료";
				break;
			case 74:
				strTempStringValue = "강화하기";
				break;
			case 75:
				strTempStringValue = "진화하기";
				break;
			case 76:
				strTempStringValue = "보스 클리어!";
				break;
			case 77:
				strTempStringValue = "획득 보상";
				break;
			case 78:
				strTempStringValue = "잠시 후 시도해주세요";
				break;
			case 79:
				strTempStringValue = "수정이 부족합니다";
				break;
			case 80:
				// Ids 80–99 are twenty boss names with value01 joined directly in front and no
				// space added, so any separator has to be inside value01. Id 197 ends with a
				// space, so joining its text in front of id 80's text gives "정예 슬라임" here or
				// "Elite Slime" in English.
				strTempStringValue = value01+"슬라임";
				break;
			case 81:
				strTempStringValue = value01+"독버섯";
				break;
			case 82:
				strTempStringValue = value01+"성난꽃";
				break;
			case 83:
				strTempStringValue = value01+"허니비";
				break;
			case 84:
				strTempStringValue = value01+"우드득";
				break;
			case 85:
				strTempStringValue = value01+"퍼플쉘";
				break;
			case 86:
				strTempStringValue = value01+"붕어킹";
				break;
			case 87:
				strTempStringValue = value01+"해파링";
				break;
			case 88:
				strTempStringValue = value01+"집게발";
				break;
			case 89:
				strTempStringValue = value01+"샤크";
				break;
			case 90:
				strTempStringValue = value01+"양초거미";
				break;
			case 91:
				strTempStringValue = value01+"폭스테일";
				break;
			case 92:
				strTempStringValue = value01+"피닉스";
				break;
			case 93:
				strTempStringValue = value01+"용암골렘";
				break;
			case 94:
				strTempStringValue = value01+"뚱신";
				break;
			case 95:
				strTempStringValue = value01+"케스피";
				break;
			case 96:
				strTempStringValue = value01+"배트";
				break;
			case 97:
				strTempStringValue = value01+"펌킨";
				break;
			case 98:
				strTempStringValue = value01+"코브라";
				break;
			case 99:
				strTempStringValue = value01+"서큐버스";
				break;
			case 100:
				// Ids 100–111 are battle, hiring and purchase messages. 106 is the only one that
				// takes value01, the number of stones bought.
				strTempStringValue = "보스 전투 남은 시간";
				break;
			case 101:
				strTempStringValue = "인원이 초과되었습니다\n광산탭에서 광산을 강화해주세요!";
				break;
			case 102:
				strTempStringValue = "[야생 고블린]을 고용 하였습니다";
				break;
			case 103:
				strTempStringValue = "골드가 부족합니다";
				break;
			case 104:
				strTempStringValue = "골드를 구매하였습니다!";
				break;
			case 105:
				strTempStringValue = "골드를 대량 구매하였습니다!";
				break;
			case 106:
				strTempStringValue = "진화석 "+value01+"개를 구매 하였습니다!";
				break;
			case 107:
				strTempStringValue = "이속증가 아이템을 구매 하였습니다!";
				break;
			case 108:
				strTempStringValue = "채집량증가 아이템을 구매 하였습니다!";
				break;
			case 109:
				strTempStringValue = "채집속도증가 아이템을 구매 하였습니다!";
				break;
			case 110:
				strTempStringValue = "사기증가 아이템을 구매 하였습니다!";
				break;
			case 111:
				strTempStringValue = "업데이트 준비중입니다";
				break;
			case 112:
				// Ids 112–151 are twenty weapons, each a name on an even id followed by its
				// description on the next odd id. For weapon k, counted from 0, the name is 112 +
				// 2k and the description 113 + 2k, so k = 3 gives 118 and 119, and k = 19 gives
				// 150 and 151.
				strTempStringValue = "돌검";
				break;
			case 113:
				strTempStringValue = "몇대 때리면 부러질 것 같은 단검";
				break;
			case 114:
				strTempStringValue = "흑검";
				break;
			case 115:
				strTempStringValue = "조금만 만져도 손이 까메질거같다";
				break;
			case 116:
				strTempStringValue = "구리검";
				break;
			case 117:
				strTempStringValue = "때릴때마다 검이 조금씩 휘는거같다\n기분 탓인가";
				break;
			case 118:
				strTempStringValue = "철단도";
				break;
			case 119:
				strTempStringValue = "95% 철로 이루어진 작은 단검";
				break;
			case 120:
				strTempStringValue = "녹주검";
				break;
			case 121:
				strTempStringValue = "니켈로 만든검.\n독일어로 니켈은 '악마'라는 뜻이다";
				break;
			case 122:
				strTempStringValue = "글라디우스";
				break;
			case 123:
				strTempStringValue = "고대 로마에서 내려온 검\n글라디우스는 라틴어로 검이라고한다";
				break;
			case 124:
				strTempStringValue = "황월도";
				break;
			case 125:
				strTempStringValue = "비싼 황금을 녹여 만든 단단한 검";
				break;
			case 126:
				strTempStringValue = "백철검";
				break;
			case 127:
				strTempStringValue = "단단하면서 가벼운 미스릴로 이루어져 있는 단검";
				break;
			case 128:
				strTempStringValue = "타이탄검";
				break;
			case 129:
				strTempStringValue = "거인 탈로스가 사용하던 검을 압축시켰다는 단검";
				break;
			case 130:
				strTempStringValue = "흑무도";
				break;
			case 131:
				strTempStringValue = "오닉스의 상징인 정열을 나타내는 흑무도";
				break;
			case 132:
				strTempStringValue = "악마의검";
				break;
			case 133:
				strTempStringValue = "검기에서 악마의 그림자가 보인다";
				break;
			case 134:
				strTempStringValue = "용마도";
				break;
			case 135:
				strTempStringValue = "용의 힘을 담은 마법의 검";
				break;
			case 136:
				strTempStringValue = "발뭉";
				break;
			case 137:
				strTempStringValue = "영웅 시구르드가 드래곤 파프니르를\n죽일 때 썼던 검의 이름이다";
				break;
			case 138:
				strTempStringValue = "듀란달";
				break;
			case 139:
				strTempStringValue = "한 번 내려치면 적의 투구를 단숨에\n두동강 낼 정도의 위력을 가진 검";
				break;
			case 140:
				strTempStringValue = "티르빙";
				break;
			case 141:
				strTempStringValue = "한 번 뽑히면 피를 묻히기 전에는\n칼집으로 돌아가지 않는다는 가공할 마력을 감춘 검";
				break;
			case 142:
				strTempStringValue = "엑스칼리버";
				break;
			case 143:
				strTempStringValue = "많은 왕들이 자기가 칼의 주인공이라면서\n뽑아보려 했지만 아무도 뽑지 못했다";
				break;
			case 144:
				strTempStringValue = "인페르노";
				break;
			case 145:
				strTempStringValue = "걷 잡을 수 없이 큰 불";
				break;
			case 146:
				strTempStringValue = "아론다이트";
				break;
			case 147:
				strTempStringValue = "중세 유럽시대\n최고의 기사에게 주어진 명검";
				break;
			case 148:
				strTempStringValue = "칼라드볼그";
				break;
			case 149:
				strTempStringValue = "휘두르면 무지개 같은 원호를 그린다\n언덕의 꼭대기를 잘라낼 수 있다";
				break;
			case 150:
				strTempStringValue = "멸살지옥검";
				break;
			case 151:
				strTempStringValue = "신이 사용하는 지옥의 검";
				break;
			case 152:
				// Ids 152–160 are result and confirmation messages for evolving, upgrading and
				// purchasing. 154 takes the name of the missing resource and 160 the crystal
				// count, both in value01.
				strTempStringValue = "더 이상 진화할 수 없습니다";
				break;
			case 153:
				strTempStringValue = "진화석이 부족합니다";
				break;
			case 154:
				strTempStringValue = value01+"이(가) 부족합니다";
				break;
			case 155:
				strTempStringValue = "진화를 성공하였습니다!!";
				break;
			case 156:
				strTempStringValue = "강화를 성공하였습니다!!";
				break;
			case 157:
				strTempStringValue = "광고제거를\n구매하시겠습니까?";
				break;
			case 158:
				strTempStringValue = "더 이상 구매할 수 없습니다";
				break;
			case 159:
				strTempStringValue = "패키지상품을\n구매하시겠습니까?";
				break;
			case 160:
				strTempStringValue = "수정 "+value01+"개를\n구매하시겠습니까?";
				break;
			case 161:
				// Ids 161–180 are twenty mineral names, 181–185 are five mine names and 187–196
				// are ten miner names. Each block has the same order in both tables, so an index
				// into a block maps to the same thing in either language.
				strTempStringValue = "돌";
				break;
			case 162:
				strTempStringValue = "석탄";
				break;
			case 163:
				strTempStringValue = "구리";
				break;
			case 164:
				strTempStringValue = "철";
				break;
			case 165:
				strTempStringValue = "니켈";
				break;
			case 166:
				strTempStringValue = "은";
				break;
			case 167:
				strTempStringValue = "금";
				break;
			case 168:
				strTempStringValue = "미스릴";
				break;
			case 169:
				strTempStringValue = "티타늄";
				break;
			case 170:
				strTempStringValue = "오닉스";
				break;
			case 171:
				strTempStringValue = "흑요석";
				break;
			case 172:
				strTempStringValue = "가넷";
				break;
			case 173:
				strTempStringValue = "스피넬";
				break;
			case 174:
				strTempStringValue = "자수정";
				break;
			case 175:
				strTempStringValue = "백수정";
				break;
			case 176:
				strTempStringValue = "오팔";
				break;
			case 177:
				strTempStringValue = "토파즈";
				break;
			case 178:
				strTempStringValue = "에메랄드";
				break;
			case 179:
				strTempStringValue = "사파이어";
				break;
			case 180:
				strTempStringValue = "루비";
				break;
			case 181:
				strTempStringValue = "지하 광산";
				break;
			case 182:
				strTempStringValue = "보석 광산";
				break;
			case 183:
				strTempStringValue = "이집트 광산";
				break;
			case 184:
				strTempStringValue = "유적 광산";
				break;
			case 185:
				strTempStringValue = "메카닉 광산";
				break;
			case 186:
				// A standalone notice that sits between the mine and miner blocks. It names the
				// same miner that id 193 names on its own.
				strTempStringValue = "군인광부가 나타났습니다!";
				break;
			case 187:
				strTempStringValue = "야생 고블린";
				break;
			case 188:
				strTempStringValue = "보급형 고블린";
				break;
			case 189:
				strTempStringValue = "베테랑 고블린";
				break;
			case 190:
				strTempStringValue = "노예 광부";
				break;
			case 191:
				strTempStringValue = "보급형 광부";
				break;
			case 192:
				strTempStringValue = "베테랑 광부";
				break;
			case 193:
				strTempStringValue = "군인 광부";
				break;
			case 194:
				strTempStringValue = "소림 광부";
				break;
			case 195:
				strTempStringValue = "테디 광부";
				break;
			case 196:
				strTempStringValue = "로봇 광부";
				break;
			case 197:
				// The only text in either table that ends in a space. The space separates it from
				// a name joined after it, as with the boss templates 80–99.
				strTempStringValue = "정예 ";
				break;
			case 198:
				// Ids 198–200 are the three coupon outcomes, in order: already used, accepted, and
				// unknown number.
				strTempStringValue = "이미 사용한 쿠폰입니다";
				break;
			case 199:
				strTempStringValue = "쿠폰을 사용하였습니다";
				break;
			case 200:
				strTempStringValue = "없는 쿠폰번호입니다";
				break;
			case 201:
				strTempStringValue = "알수없는 힘이 느껴진다!";
				break;
			case 202:
				strTempStringValue = "지금은 불가능합니다";
				break;
			case 203:
				strTempStringValue = "보스 던전 오픈!";
				break;
			case 204:
				strTempStringValue = "유물 오픈!";
				break;
			case 205:
				strTempStringValue = "VIP버전 보상!";
				break;
			case 206:
				strTempStringValue = "유물 뽑기";
				break;
			case 207:
				strTempStringValue = "유물을 획득하였습니다!!";
				break;
			case 208:
				strTempStringValue = "데몬아이";
				break;
			case 209:
				strTempStringValue = "데몬아이 "+value01+"개";
				break;
			case 210:
				strTempStringValue = "패키지";
				break;
			case 211:
				strTempStringValue = "유물을 더 이상 뽑을 수 없습니다";
				break;
			case 212:
				strTempStringValue = "데몬아이가 부족합니다";
				break;
			case 213:
				strTempStringValue = "더 이상 강화할 수 없습니다";
				break;
			case 214:
				strTempStringValue = "황금상자";
				break;
			case 215:
				strTempStringValue = "보물상자 출현 딜레이 "+value01+"초 감소";
				break;
			case 216:
				strTempStringValue = "행운광부";
				break;
			case 217:
				strTempStringValue = value01+"% 확률로 광물 2배 획득";
				break;
			case 218:
				strTempStringValue = "광물마스터";
				break;
			case 219:
				strTempStringValue = value01+"% 확률로 광물 체력 2배 차감";
				break;
			case 220:
				// Ids 214–243 are fifteen artifacts as name/effect pairs. The even id is the name,
				// and the odd id after it is the effect template with the current strength in
				// value01. For example, value01 "10" with 217 gives "10% 확률로 광물 2배 획득" here and
				// "Obtains mineral 2 times for 10%" in English.
				strTempStringValue = "황금곡괭이";
				break;
			case 221:
				strTempStringValue = "보너스 광물 획득량 "+value01+"% 증가";
				break;
			case 222:
				strTempStringValue = "오토부스터";
				break;
			case 223:
				strTempStringValue = value01+"% 확률로 자동으로 부스터 터치";
				break;
			case 224:
				strTempStringValue = "스팀팩";
				break;
			case 225:
				strTempStringValue = "부스터 속도 "+value01+"% 증가";
				break;
			case 226:
				strTempStringValue = "에너자이저";
				break;
			case 227:
				strTempStringValue = "부스터 지속시간 "+value01+"초 증가";
				break;
			case 228:
				strTempStringValue = "아드레날린";
				break;
			case 229:
				strTempStringValue = "탈진 제거 후 "+value01+"% 확률로 부스터";
				break;
			case 230:
				strTempStringValue = "날렵한망토";
				break;
			case 231:
				strTempStringValue = "보스 전투시 회피율 "+value01+"% 증가";
				break;
			case 232:
				strTempStringValue = "피묻은검";
				break;
			case 233:
				strTempStringValue = "보스 전투시 치명타 확률 "+value01+"% 증가";
				break;
			case 234:
				strTempStringValue = "쓰러스트";
				break;
			case 235:
				strTempStringValue = "보스 전투시 치명타 공격력 "+value01+"% 증가";
				break;
			case 236:
				strTempStringValue = "용맹의검";
				break;
			case 237:
				strTempStringValue = "보스 전투시 공격력 "+value01+"% 증가";
				break;
			case 238:
				strTempStringValue = "보스마스터";
				break;
			case 239:
				strTempStringValue = "보스 전투 대기시간 "+value01+"초 감소";
				break;
			case 240:
				strTempStringValue = "에볼루션";
				break;
			case 241:
				strTempStringValue = "보스에서 진화석 획득수량 최대치 "+value01+"개 증가";
				break;
			case 242:
				// Gives the same text as 208 in both tables. The two are still separate cases, so
				// editing one does not change the other.
				strTempStringValue = "데몬아이";
				break;
			case 243:
				strTempStringValue = "보스에서 데몬아이 획득수량 최대치 "+value01+"개 증가";
				break;
			case 244:
				// The thresholds 5 miners and floor 4 are written into these texts. The unlock
				// checks (Global.BOSS_OPEN_LIMIT, Global.ARTIFACT_OPEN_LIMIT) do not read them, so the
				// numbers must be kept in step with them by hand.
				strTempStringValue = "광부 5마리 고용 후 오픈";
				break;
			case 245:
				strTempStringValue = "보스 4층 클리어 후 오픈";
				break;
			case 246:
				// The last Korean case. Ids 247 through 320 have no case in either table and
				// return "".
				strTempStringValue = "회피!";
				break;
			}
		} else {
			// Mirrors the Korean switch id for id. The wording is not always a direct match, and
			// some English texts merge meanings that the Korean keeps apart, as with 104–110.
			switch (m_iTextIndex) {
			case 1:
				strTempStringValue = "Touch the screen!";
				break;
			case 2:
				strTempStringValue = "Are you sure to quit the game?";				
				break;
			case 3:
				strTempStringValue = "Cancel";
				break;
			case 4: 
				strTempStringValue = "Confirm";
				break;
			case 5:
				strTempStringValue = "Mine";
				break;
			case 6:
				strTempStringValue = "Miner";
				break;
			case 7:
				strTempStringValue = "Boss";
				break;
			case 8:
				strTempStringValue = "Artifact";
				break;
			case 9:
				strTempStringValue = "Mission";
				break;
			case 10:
				strTempStringValue = "Shop";
				break;
			case 11:
				strTempStringValue = "Sell all mineral";
				break;
			case 12:
				strTempStringValue = "Maximum Load :";
				break;
			case 13:
				strTempStringValue = "Current Load :";
				break;
			case 14:
				strTempStringValue = "Maximum Load of next Level";
				break;
			case 15:
				strTempStringValue = "Lv"+value01+". Mine Upgrade";
				break;
			case 16:
				strTempStringValue = "(Capacity of miner ▲, Treasure box reward ▲)";
				break;
			case 17:
				strTempStringValue = "Don't selll";
				break;
			case 18:
				strTempStringValue = "Sell Auto";
				break;
			case 19:
				strTempStringValue = "Sell";
				break;
			case 20:
				strTempStringValue = "Hire Miner";
				break;
			case 21:
				strTempStringValue = "Upgrade";
				break;
			case 22:
				strTempStringValue = "Evolution";
				break;
			case 23:
				strTempStringValue = "Fight";
				break;
			case 24:
				strTempStringValue = "Reward";
				break;
			case 25:
				strTempStringValue = "Evol Stone";
				break;
			case 26:
				strTempStringValue = "Gold";
				break;
			case 27:
				strTempStringValue = "Mineral explorer";
				break;
			case 28:
				// Here both languages put value01 before the verb. Other templates such as 56 and
				// 58 put it in a different place in each language, so the word order of one table
				// cannot be assumed for the other.
				strTempStringValue = value01+" discovered";
				break;
			case 29:
				strTempStringValue = "Mineral Rich";
				break;
			case 30:
				strTempStringValue = "Upgrade Maximum Load "+value01+" times";
				break;
			case 31:
				strTempStringValue = "Treasure Hunter";
				break;
			case 32:
				strTempStringValue = "Obtain Treasure box "+value01+" times";
				break;
			case 33:
				strTempStringValue = "Labor Force";
				break;
			case 34:
				strTempStringValue = "Hire Miner "+value01+" times";
				break;
			case 35:
				strTempStringValue = "High-quality Miner";
				break;
			case 36:
				strTempStringValue = "Upgrade Miner cumulative "+value01+" times";
				break;
			case 37:
				strTempStringValue = "King Slayer";
				break;
			case 38:
				strTempStringValue = value01 + " Clear";
				break;
			case 39:
				strTempStringValue = "Boss Killer";
				break;
			case 40:
				strTempStringValue = "Kill Boss "+value01+" times";
				break;
			case 321:
				strTempStringValue = "My Legendary Sword";
				break;
			case 322:
				strTempStringValue = "Upgrade Weapon cumulative "+value01+" times";
				break;
			case 323:
				strTempStringValue = "Crystal";
				break;
			case 324:
				strTempStringValue = "Item";
				break;
			case 325:
				strTempStringValue = "Available to buy only 3 times (" + value01+"/3)";
				break;
			case 326:
				// Korean puts the count after the noun and English puts it before: value01 "50"
				// gives "수정 50개" and "50 Crystals".
				strTempStringValue = value01 + " Crystals";
				break;
			case 327:
				strTempStringValue = "Free Charge";
				break;
			case 328:
				strTempStringValue = "Obtains 3 ~ 8 Crystals Random";
				break;
			case 329:
				strTempStringValue = "Watch ad";
				break;
			case 330:
				strTempStringValue = "Gold pocket";
				break;
			case 331:
				strTempStringValue = value01 + " Evol Stone";
				break;
			case 41:
				strTempStringValue = value01 + " purchase";
				break;
			case 42:
				strTempStringValue = "Gold box";
				break;
			case 43:
				strTempStringValue = "Buy";
				break;
			case 44:
				strTempStringValue = "Evol Stone box";
				break;
			case 45:
				strTempStringValue = "Increase all movement-speed";
				break;
			case 46:
				strTempStringValue = "※ Movement-speed +50% for 30m";
				break;
			case 47:
				strTempStringValue = "Increase all gathering amount";
				break;
			case 48:
				strTempStringValue = "※ Gathering amount x2 for 30m";
				break;
			case 49:
				strTempStringValue = "Increase all Gathering-speed";;
				break;
			case 50:
				strTempStringValue = "※ Gathering-speed x2 for 30m";
				break;
			case 51:
				strTempStringValue = "Morale boost";
				break;
			case 52:
				strTempStringValue = "※ Prevent Exhaustion for 30m";
				break;
			case 53:
				strTempStringValue = "Obtained Gold!";
				break;
			case 54:
				strTempStringValue = "You found Gold in the Treasure box!";
				break;
			case 55:
				strTempStringValue = "New Mineral Discoverd!!";
				break;
			case 56:
				strTempStringValue = "You discoverd new mineral "+value01;
				break;
			case 57:
				strTempStringValue = "New Boss Found!!";
				break;
			case 58:
				strTempStringValue = "You found new Boss\n"+value01;
				break;
			case 59:
				strTempStringValue = "You found mass of gold in the Treasure box!\nDo you want to watch ad to get this gold?";
				break;
			case 60:
				strTempStringValue = "Find out "+value01+"\nfrom the Treasure box!";
				break;
			case 61:
				strTempStringValue = "Give up";
				break;
			case 62:
				strTempStringValue = "Not available for now\nDo you want to use crystal to enter?";
				break;
			case 63:
				strTempStringValue = "Close";
				break;
			case 64:
				strTempStringValue = "Option";
				break;
			case 65:
				strTempStringValue = "Rank";
				break;
			case 66:
				strTempStringValue = "Achievement";
				break;
			case 67:
				strTempStringValue = "Coupon";
				break;
			case 68:
				strTempStringValue = "NO ADS";
				break;
			case 69:
				strTempStringValue = "Contact";
				break;
			case 70:
				strTempStringValue = "Weapon";
				break;
			case 71:
				strTempStringValue = "DAM";
				break;
			case 72:
				strTempStringValue = "Crit. Rate";
				break;
			case 73:
				strTempStringValue = "Upgrade Material";
				break;
			case 74:
				strTempStringValue = "Upgrade";
				break;
			case 75:
				strTempStringValue = "Evolve";
				break;
			case 76:
				strTempStringValue = "Boss Clear!";
				break;
			case 77:
				strTempStringValue = "Reward";
				break;
			case 78:
				strTempStringValue = "Try again later";
				break;
			case 79:
				strTempStringValue = "Not enough Crystals";
				break;
			case 80:
				strTempStringValue = value01 + "Slime";
				break;
			case 81:
				strTempStringValue = value01 + "Mushman";
				break;
			case 82:
				strTempStringValue = value01 + "Flowy";
				break;
			case 83:
				strTempStringValue = value01 + "Honeybee";
				break;
			case 84:
				strTempStringValue = value01 + "Woodrom";
				break;
			case 85:
				strTempStringValue = value01 + "Purpleshell";
				break;
			case 86:
				strTempStringValue = value01 + "CarpKing";
				break;
			case 87:
				strTempStringValue = value01 + "Jellyring";
				break;
			case 88:
				strTempStringValue = value01 + "Claw";
				break;
			case 89:
				strTempStringValue = value01 + "Shark";
				break;
			case 90:
				strTempStringValue = value01 + "Candlepider";
				break;
			case 91:
				strTempStringValue = value01 + "Foxtale";
				break;
			case 92:
				strTempStringValue = value01 + "Phoenix";
				break;
			case 93:
				strTempStringValue = value01 + "Lavalem";
				break;
			case 94:
				strTempStringValue = value01 + "Balok";
				break;
			case 95:
				strTempStringValue = value01 + "Caspy";
				break;
			case 96:
				strTempStringValue = value01 + "Bat";
				break;
			case 97:
				strTempStringValue = value01 + "Pumpkin";
				break;
			case 98:
				strTempStringValue = value01 + "Cobra";
				break;
			case 99:
				strTempStringValue = value01 + "Succubus";
				break;
			case 100:
				// Shorter than the Korean text, which names the boss fight explicitly. A label
				// showing this text depends on its surroundings for that context in English.
				strTempStringValue = "Remaining time";
				break;
			case 101:
				strTempStringValue = "Miner capacity exceeded\nUpgrade Mine in the 'Mine' tab";
				break;
			case 102:
				strTempStringValue = "Hired [Wild Goblin]";
				break;
			case 103:
				strTempStringValue = "Not enough Golds";
				break;
			case 104:
				// Ids 104, 105 and 107–110 all give the same English sentence, while the Korean
				// table names the item bought in each. In English the choice among these ids does
				// not change what appears.
				strTempStringValue = "Item bought successfully!";
				break;
			case 105:
				strTempStringValue = "Item bought successfully!";
				break;
			case 106:
				strTempStringValue = "You bought " + value01 + " Evol Stone successfully!";
				break;
			case 107:
				strTempStringValue = "Item bought successfully!";
				break;
			case 108:
				strTempStringValue = "Item bought successfully!";
				break;
			case 109:
				strTempStringValue = "Item bought successfully!";
				break;
			case 110:
				strTempStringValue = "Item bought successfully!";
				break;
			case 111:
				strTempStringValue = "Preparing for update";
				break;
			case 112:
				// The English weapon descriptions 113–151 are written separately, not line for
				// line from the Korean. Their "\n" breaks fall in other places, so the same label
				// can wrap differently in each language.
				strTempStringValue = "Stone Sword";
				break;
			case 113:
				strTempStringValue = "Sword made of Stone";
				break;
			case 114:
				strTempStringValue = "Coal Sword";
				break;
			case 115:
				strTempStringValue = "Sword made of Coal";
				break;
			case 116:
				strTempStringValue = "Copper Sword";
				break;
			case 117:
				strTempStringValue = "Sword made of Copper";
				break;
			case 118:
				strTempStringValue = "Iron Sword";
				break;
			case 119:
				strTempStringValue = "Sword made of Iron";
				break;
			case 120:
				strTempStringValue = "Nickel Sword";
				break;
			case 121:
				strTempStringValue = "Sword made of Nickel";
				break;
			case 122:
				strTempStringValue = "Gladius";
				break;
			case 123:
				strTempStringValue = "Sword from Ancient Rome";
				break;
			case 124:
				strTempStringValue = "Golden moon";
				break;
			case 125:
				strTempStringValue = "Sword made of fine gold";
				break;
			case 126:
				strTempStringValue = "White Steel Blade";
				break;
			case 127:
				strTempStringValue = "Strong, hard blade made of Mithril";
				break;
			case 128:
				strTempStringValue = "Titan dagger";
				break;
			case 129:
				strTempStringValue = "A blade that giant Talos used";
				break;
			case 130:
				strTempStringValue = "Dark ardor Blade";
				break;
			case 131:
				strTempStringValue = "Power of Passion, the symbol of Onix ";
				break;
			case 132:
				strTempStringValue = "Devil Blade";
				break;
			case 133:
				strTempStringValue = "You can see the shadow of devil from this blade";
				break;
			case 134:
				strTempStringValue = "Dragon Bayonet";
				break;
			case 135:
				strTempStringValue = "Dragon power is condensed by magic";
				break;
			case 136:
				strTempStringValue = "Balmung";
				break;
			case 137:
				strTempStringValue = "The sword of Siegfried from Nibelungenlied";
				break;
			case 138:
				strTempStringValue = "Durandal";
				break;
			case 139:
				strTempStringValue = "The sword of Roland, legendary paladin of Charlemagne";
				break;
			case 140:
				strTempStringValue = "Tyrving";
				break;
			case 141:
				strTempStringValue = "The man who gets this sword will enjoy the Glory forever";
				break;
			case 142:
				strTempStringValue = "Excalibur";
				break;
			case 143:
				strTempStringValue = "Magical blade of King Arthur";
				break;
			case 144:
				strTempStringValue = "Inferno";
				break;
			case 145:
				strTempStringValue = "The power of fire condensed";
				break;
			case 146:
				strTempStringValue = "Arondight";
				break;
			case 147:
				strTempStringValue = "Sword of the knight of Round Table,\nIt goes to the most powerful Knight";
				break;
			case 148:
				strTempStringValue = "Kaladbolg";
				break;
			case 149:
				strTempStringValue = "Ancient fairy made this sword,\nit can slash everything in the world";
				break;
			case 150:
				strTempStringValue = "Demon Hell Blade";
				break;
			case 151:
				strTempStringValue = "Blade that God of hell used";
				break;
			case 152:
				strTempStringValue = "You cannot evolve anymore";
				break;
			case 153:
				strTempStringValue = "Not enough Evol stone";
				break;
			case 154:
				// Joins value01 after "Not enough" with one space, so value01 "Gold" gives "Not
				// enough Gold". Unlike the Korean form, this needs no particle choice.
				strTempStringValue = "Not enough "+value01;
				break;
			case 155:
				strTempStringValue = "Evolution Succeed!";
				break;
			case 156:
				strTempStringValue = "Upgrade Succeed!";
				break;
			case 157:
				strTempStringValue = "Do you want to buy NO ADS?";
				break;
			case 158:
				strTempStringValue = "You cannot buy anymore";
				break;
			case 159:
				strTempStringValue = "Do you want to buy Package Item?";
				break;
			case 160:
				strTempStringValue = "Do you want to buy " + value01 + " Crystals?";
				break;
			case 161:
				strTempStringValue = "Stone";
				break;
			case 162:
				strTempStringValue = "Coal";
				break;
			case 163:
				strTempStringValue = "Copper";
				break;
			case 164:
				strTempStringValue = "Iron";
				break;
			case 165:
				strTempStringValue = "Nickel";
				break;
			case 166:
				strTempStringValue = "Silver";
				break;
			case 167:
				strTempStringValue = "Gold";
				break;
			case 168:
				strTempStringValue = "Mithril";
				break;
			case 169:
				strTempStringValue = "Titanium";
				break;
			case 170:
				strTempStringValue = "Onix";
				break;
			case 171:
				strTempStringValue = "Obsidian";
				break;
			case 172:
				strTempStringValue = "Garnet";
				break;
			case 173:
				strTempStringValue = "Spinel";
				break;
			case 174:
				strTempStringValue = "Amethyst";
				break;
			case 175:
				strTempStringValue = "Quartz";
				break;
			case 176:
				strTempStringValue = "Opal";
				break;
			case 177:
				strTempStringValue = "Topaz";
				break;
			case 178:
				strTempStringValue = "Emerald";
				break;
			case 179:
				strTempStringValue = "Sapphire";
				break;
			case 180:
				strTempStringValue = "Ruby";
				break;
			case 181:
				strTempStringValue = "Underground Mine";
				break;
			case 182:
				strTempStringValue = "Jewel Mine";
				break;
			case 183:
				strTempStringValue = "Egypt Mine";
				break;
			case 184:
				strTempStringValue = "Ruins Mine";
				break;
			case 185:
				strTempStringValue = "Mechanic Mine";
				break;
			case 186:
				strTempStringValue = "The Soldier Miner has appeared!";
				break;
			case 187:
				strTempStringValue = "Wild Goblin";
				break;
			case 188:
				strTempStringValue = "Normal Goblin";
				break;
			case 189:
				strTempStringValue = "Veteran Goblin";
				break;
			case 190:
				strTempStringValue = "Slave Miner";
				break;
			case 191:
				strTempStringValue = "Normal Miner";
				break;
			case 192:
				strTempStringValue = "Veteran Miner";
				break;
			case 193:
				strTempStringValue = "Soldier Miner";
				break;
			case 194:
				strTempStringValue = "Shaolin Miner";
				break;
			case 195:
				strTempStringValue = "Teddy Miner";
				break;
			case 196:
				strTempStringValue = "Robot Miner";
				break;
			case 197:
				// Matches the Korean 197 in keeping a trailing space, so a prefix joined from
				// either table separates from the following name the same way.
				strTempStringValue = "Elite ";
				break;
			case 198:
				strTempStringValue = "This coupon has already been used";
				break;
			case 199:
				strTempStringValue = "You acquired an item from the coupon";
				break;
			case 200:
				strTempStringValue = "This coupon number does not exist";
				break;
			case 201:
				strTempStringValue = "Can feel Mysterious power from the weapon!";
				break;
			case 202:
				strTempStringValue = "Not available for now";
				break;
			case 203:
				strTempStringValue = "Boss Dungeon Opened!";
				break;
			case 204:
				strTempStringValue = "Artifact Opened!";
				break;
			case 205:
				strTempStringValue = "VIP Version Reward!";
				break;
			case 206:
				strTempStringValue = "Artifact Draw";
				break;
			case 207:
				strTempStringValue = "Obtained Artifact!";
				break;
			case 208:
				strTempStringValue = "DemonEye";
				break;
			case 209:
				strTempStringValue = value01+" DemonEye";
				break;
			case 210:
				strTempStringValue = "Package";
				break;
			case 211:
				strTempStringValue = "Unable to draw Artifact anymore";
				break;
			case 212:
				strTempStringValue = "Not enough DemonEye";
				break;
			case 213:
				strTempStringValue = "Unable to upgrade anymore";
				break;
			case 214:
				strTempStringValue = "Golden box";
				break;
			case 215:
				strTempStringValue = "Decreases delay of Treasure Box appearance "+value01+" secs";
				break;
			case 216:
				strTempStringValue = "Lucky Miner";
				break;
			case 217:
				strTempStringValue = "Obtains mineral 2 times for "+value01+"%";
				break;
			case 218:
				strTempStringValue = "Mine Master";
				break;
			case 219:
				strTempStringValue = "Deducts twice of Mineral health for "+value01+"%";
				break;
			case 220:
				strTempStringValue = "Golden pickaxe";
				break;
			case 221:
				strTempStringValue = ""+value01+"% additional obtaining amount of Bonus Mineral";
				break;
			case 222:
				strTempStringValue = "Auto booster";
				break;
			case 223:
				strTempStringValue = "Automatically touches booster for "+value01+"%";
				break;
			case 224:
				strTempStringValue = "Steampack";
				break;
			case 225:
				strTempStringValue = "Booster speed +"+value01+"%";
				break;
			case 226:
				strTempStringValue = "Energizer";
				break;
			case 227:
				strTempStringValue = "Booster duration +"+value01+" secs";
				break;
			case 228:
				strTempStringValue = "Adrenaline";
				break;
			case 229:
				strTempStringValue = "Boosts with "+value01+"% chance after removal of Exhaustion";
				break;
			case 230:
				strTempStringValue = "Swift cloak";
				break;
			case 231:
				strTempStringValue = "Evation +"+value01+"% while fighting Boss";
				break;
			case 232:
				strTempStringValue = "Blood sword";
				break;
			case 233:
				strTempStringValue = "Crit. Rate +"+value01+"% while fighting Boss";
				break;
			case 234:
				strTempStringValue = "Thrust";
				break;
			case 235:
				strTempStringValue = "Crit. DAM +"+value01+"% while fighting Boss";
				break;
			case 236:
				strTempStringValue = "Brave sword";
				break;
			case 237:
				strTempStringValue = "DAM +"+value01+"% while fighting Boss";
				break;
			case 238:
				strTempStringValue = "Boss master";
				break;
			case 239:
				strTempStringValue = "Decreases Boss fight remain time "+value01+" secs";
				break;
			case 240:
				strTempStringValue = "Evolution";
				break;
			case 241:
				strTempStringValue = "Maximum Obtaining amount of Evolstone +"+value01;
				break;
			case 242:
				strTempStringValue = "DemonEye";
				break;
			case 243:
				strTempStringValue = "Maximum Obtaining amount of DemonEye +"+value01;
				break;
			case 244:
				// The 5 and the 4 appear here as well as in the Korean table, so changing either
				// threshold means editing four literals, two in each language.
				strTempStringValue = "Opens after hiring 5 or more miners";
				break;
			case 245:
				strTempStringValue = "Opens after clearing 4F stage Boss";
				break;
			case 246:
				strTempStringValue = "Evasion!";
				break;
			}
		}

		// Returns the chosen text, or string.Empty when the selected table has no case for the id.
		// The result is never null, because the local starts empty and every case assigns either a
		// literal or a concatenation, and C# concatenation never yields null.
		return strTempStringValue;
	}



}
