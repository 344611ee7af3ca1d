using Unity.Collections;

/// <summary>
/// Fixed integer ids for animator triggers and parameters, one public const per name. The values
/// themselves are what callers pass around and compare; the identifiers exist only for source
/// readability. Each value here must stay unique and must be repeated exactly in the switch of
/// __debug_GetName, or the debug lookup will report a live id as unknown.
/// </summary>
public class AnimID
{
    /// <summary>
    /// These are const fields, so the compiler copies each value into every call site, including in
    /// other assemblies. Changing a number therefore only takes effect in code that is recompiled
    /// against this file. Renaming an identifier leaves the value, and so all existing behaviour,
    /// untouched.
    /// </summary>
    public const int _static = 2046021542;
    /// <summary>
    /// movementX and movementY are listed as a pair, as are orientationX and orientationY below.
    /// Code that sets one usually sets the other, so keep their ids distinct even if one axis goes
    /// unused for a given animator.
    /// </summary>
    public const int movementX = -1801483167;
    public const int movementY = -476529417;
    public const int orientationX = 898384463;
    public const int orientationY = 1116435161;
    public const int rotationState = 1985954694;
    public const int speedMult = -887689763;
    public const int hidden = -2007111235;
    public const int invisible = 880060159;
    public const int appear = 1819704882;
    public const int flicker = 1435406178;
    public const int idle = -601574123;
    public const int idleCombat = -1442707745;
    public const int idleEmote1 = -689712656;
    public const int idleEmote2 = 1340768330;
    public const int idleEmote3 = 955101404;
    public const int alertEmote1 = -1770116362;
    public const int alertEmote2 = 259488588;
    public const int alertEmote3 = 2020625370;
    public const int combatEmote1 = -234751820;
    public const int combatEmote2 = 1795729678;
    public const int combatEmote3 = 470784408;
    public const int petting = -1365466619;
    public const int happy = -1091730487;
    public const int move = -281135240;
    public const int preChase = 2074276498;
    public const int endChase = 618391746;
    public const int charge = 1433117748;
    public const int chargeAnticipation = -1634423587;
    public const int collide = -1997722203;
    public const int stun = -210448114;
    public const int roll = 783626958;
    public const int fall = -78586100;
    public const int sleep = 255050412;
    public const int jump = -1481439722;
    public const int bigJump = -1553399479;
    public const int enragedJump = 459390744;
    public const int land = -1476340264;
    public const int shoot = 1883569342;
    public const int detect = -1064523885;
    public const int spawn = -1878077465;
    public const int enrage = 1354651601;
    public const int phaseTransition1 = -33986332;
    public const int wakeUp = 910517187;
    public const int flying = 1244953283;
    public const int lurking = -1978735539;
    public const int bush = -1523938960;
    public const int goToBush = 1792219624;
    public const int leaveBush = 1096900643;
    public const int peak = -1562274691;
    public const int wave = -637227639;
    public const int startChanneling = 1314006782;
    public const int channeling = -2074345483;
    public const int eat = -1697431782;
    public const int floating = -374094336;
    public const int noFloat = 1895945157;
    public const int aiming = 1084884419;
    public const int attack = 1203776827;
    public const int rangedAttack = -1014102059;
    public const int rangedAttack2 = -324069807;
    public const int rangedAttack3 = -1683478841;
    public const int beamAttack = 669154430;
    public const int endBeamAttack = -1225563461;
    public const int chargeAttack = -596588359;
    public const int stab = -731100560;
    public const int longMeleeAttack = -2099238391;
    public const int spearAttack = 2061642980;
    public const int shield = 513004264;
    public const int shieldUp = 678043229;
    public const int anticipation = -1041479638;
    public const int bury = -696149821;
    public const int buried = 296338006;
    public const int unearth = -1664757979;
    public const int placeItem = -34540245;
    public const int placeWater = -1386071255;
    public const int refillWater = -718605529;
    public const int shovelDig = -1124846609;
    public const int shovelFlatten = 1984257893;
    public const int paint = 1467646999;
    public const int reset = 1352515405;
    public const int swim = -1907596368;
    public const int riding = -1193264516;
    public const int ridingBoat = -343041212;
    public const int sitting = -390694685;
    public const int sittingArmsInfront = -356999548;
    public const int walkspeed = -1985230220;
    public const int takeDamage = -1533413595;
    public const int death = -414722770;
    public const int feignDeath = 2053665356;
    public const int revive = -350899940;
    public const int pulse = 454478554;
    public const int flash = -1345429757;
    public const int showPlayer = 389871379;
    public const int hidePlayer = 1914833150;
    public const int startTeleport = -1518581387;
    public const int endTeleport = -1065991089;
    public const int aimFishingRod = 1673686245;
    public const int throwFishingRod = 577303787;
    public const int fishing = 1975517117;
    public const int reelFishingRod = -1305355105;
    public const int pullBackFishingRod = 1763897515;
    public const int pullBackFishingRodFail = -1704462721;
    public const int driving = 296203075;
    public const int playingInstrument = 759586287;
    public const int prevulnerable = -1498481396;
    public const int vulnerable = 425101933;
    public const int endVulnerable = -2008574808;
    public const int scream = 573175182;
    public const int scream2 = 284637663;
    public const int scream3 = 1743784265;
    public const int grow = -54247569;
    public const int hasActivated = -1923363222;
    public const int isActivating = 2039883312;
    public const int isDeactivating = 2043490037;
    public const int active = 1260321794;
    public const int inactive = -1949102368;
    public const int scaleUp = -1023692900;
    public const int scaleDown = -269493070;
    public const int fadeIn = -1160461675;
    public const int fadeOut = -1475453303;
    public const int shortBounce = -1884439050;
    public const int longBounce = 346641107;
    public const int criticalBounce = 750135729;
    public const int click = -1158233568;
    public const int showIcon = -1458138319;
    public const int wobble = -1838420484;
    public const int startExplode = -1473092350;
    public const int explode = 1416834189;
    public const int isHatching = 267581710;
    public const int hatch = -1296348555;
    public const int hasHatched = -849250722;
    /// <summary>
    /// state0 to state2 and goToState0 to goToState2 are separate ids, not an index offset. Code
    /// cannot compute one from another by adding a number, and each must be looked up by name.
    /// </summary>
    public const int state0 = -568891545;
    public const int state1 = -1458546703;
    public const int state2 = 806946379;
    public const int goToState0 = -1753203768;
    public const int goToState1 = -528020642;
    public const int goToState2 = 2039372516;
    public const int goUp = 1408713878;
    public const int inAir = -225098472;
    public const int goDown = 584621764;
    public const int screech = 46335079;
    public const int glow = -360926955;
    public const int up = 1133833840;
    public const int down = 486510651;
    public const int side = 595663797;
    public const int side2 = -1577224171;
    public const int skimLeft = 2063870753;
    public const int skimRight = -1144262676;
    public const int error = 1574812785;
    public const int reveal = -1638894518;
    public const int isRevealed = -714038971;
    public const int isNotRevealed = 243082084;
    public const int start = -1619438193;
    public const int loop = -1587601938;
    /// <summary>
    /// Short generic names such as start, loop, end, open and close are shared by every animator
    /// that uses them. Renaming one here changes only the identifier, never the id that
    /// already-built content and callers rely on.
    /// </summary>
    public const int end = 16528305;
    public const int close = 318865860;
    public const int closed = 80170468;
    public const int opening = 238408899;
    public const int open = -1536130140;
    public const int blink = 842569181;
    public const int lookAround = -331764715;
    public const int follow = 1748255856;
    public const int stopFollow = 1749173997;
    public const int expand = -1278052697;
    public const int startEnergy = 1875937994;
    public const int endEnergy = 1796921150;
    public const int intro = 436585760;
    public const int startTicking = 199885753;
    /// <summary>
    /// plantIndex and cycleOffset sit among trigger-like names but are still plain int ids. Nothing
    /// in this class records whether an id names a trigger, a bool, a float or an int parameter;
    /// that depends entirely on how callers use it.
    /// </summary>
    public const int plantIndex = 2139093004;
    public const int shake = 1946563650;
    public const int plantShakeL = 1266726044;
    public const int plantShakeR = -1315993089;
    public const int shine = 123900351;
    public const int ripe = -1248613499;
    public const int plantGrow = -13548874;
    public const int cycleOffset = 2091772437;
    public const int turnToDrop = -285297370;
    public const int turnToPickUp = 2065167676;
    public const int progress = 570552902;
    public const int castAttack = 1494526215;
    public const int voidAttack = -621508332;
    public const int crack1 = -1569965903;
    public const int plantShakeGentleL = 301701564;
    public const int plantShakeGentleR = -336288545;
    public const int vulnerableEnd = 1004185915;
    public const int dead = -316323548;
    public const int chargeEnd = 198769013;
    public const int bombScarabExplode = 1560322550;
    public const int wobbleL = 435238892;
    public const int wobbleR = -469890417;
    public const int soulPowerup = -643905814;
    public const int coreBossSpawnOrbs = -174538030;
    public const int hum = -657533988;
    public const int chargeAnticipationStart = 1035522150;
    public const int chargeStart = 1264478031;
    public const int fire = 1490946511;
    public const int attackLeftFar = -55886041;
    public const int attackLeft = -290922184;
    public const int attackRight = -550114330;
    public const int attackRightFar = 267198559;
    public const int beep = -1225259135;
    public const int attackFar = -624168705;

    /// <summary>
    /// Debug-only reverse lookup from an id back to the identifier it was declared under. It is
    /// meant for logs and inspectors and has no effect on animation. It never throws for an
    /// unlisted value and falls through to the "unknown" form instead. Example:
    /// __debug_GetName(AnimID.idle) returns "idle", and __debug_GetName(0) returns "unknown: 0",
    /// since no name here carries 0.
    /// </summary>
    public static FixedString32Bytes __debug_GetName(int hash)
    {
        // Every case label repeats a constant from above as a literal. Adding, removing or
        // renumbering a name means editing both places by hand. C# rejects two case labels with
        // the same value at compile time, so an accidental duplicate id shows up here as a build
        // error, even though the const declarations alone would accept it.
        switch (hash)
        {
            // The returned text is the identifier exactly as declared, leading underscore
            // included. It is not a cleaned-up label.
            case 2046021542: return "_static";
            case -1801483167: return "movementX";
            case -476529417: return "movementY";
            case 898384463: return "orientationX";
            case 1116435161: return "orientationY";
            case 1985954694: return "rotationState";
            case -887689763: return "speedMult";
            case -2007111235: return "hidden";
            case 880060159: return "invisible";
            case 1819704882: return "appear";
            case 1435406178: return "flicker";
            case -601574123: return "idle";
            case -1442707745: return "idleCombat";
            case -689712656: return "idleEmote1";
            case 1340768330: return "idleEmote2";
            case 955101404: return "idleEmote3";
            case -1770116362: return "alertEmote1";
            case 259488588: return "alertEmote2";
            case 2020625370: return "alertEmote3";
            case -234751820: return "combatEmote1";
            case 1795729678: return "combatEmote2";
            case 470784408: return "combatEmote3";
            case -1365466619: return "petting";
            case -1091730487: return "happy";
            case -281135240: return "move";
            case 2074276498: return "preChase";
            case 618391746: return "endChase";
            case 1433117748: return "charge";
            case -1634423587: return "chargeAnticipation";
            case -1997722203: return "collide";
            case -210448114: return "stun";
            case 783626958: return "roll";
            case -78586100: return "fall";
            case 255050412: return "sleep";
            case -1481439722: return "jump";
            case -1553399479: return "bigJump";
            case 459390744: return "enragedJump";
            case -1476340264: return "land";
            case 1883569342: return "shoot";
            case -1064523885: return "detect";
            case -1878077465: return "spawn";
            case 1354651601: return "enrage";
            case -33986332: return "phaseTransition1";
            case 910517187: return "wakeUp";
            case 1244953283: return "flying";
            case -1978735539: return "lurking";
            case -1523938960: return "bush";
            case 1792219624: return "goToBush";
            case 1096900643: return "leaveBush";
            case -1562274691: return "peak";
            case -637227639: return "wave";
            case 1314006782: return "startChanneling";
            case -2074345483: return "channeling";
            case -1697431782: return "eat";
            case -374094336: return "floating";
            case 1895945157: return "noFloat";
            case 1084884419: return "aiming";
            case 1203776827: return "attack";
            case -1014102059: return "rangedAttack";
            case -324069807: return "rangedAttack2";
            case -1683478841: return "rangedAttack3";
            case 669154430: return "beamAttack";
            case -1225563461: return "endBeamAttack";
            case -596588359: return "chargeAttack";
            case -731100560: return "stab";
            case -2099238391: return "longMeleeAttack";
            case 2061642980: return "spearAttack";
            case 513004264: return "shield";
            case 678043229: return "shieldUp";
            case -1041479638: return "anticipation";
            case -696149821: return "bury";
            case 296338006: return "buried";
            case -1664757979: return "unearth";
            case -34540245: return "placeItem";
            case -1386071255: return "placeWater";
            case -718605529: return "refillWater";
            case -1124846609: return "shovelDig";
            case 1984257893: return "shovelFlatten";
            case 1467646999: return "paint";
            case 1352515405: return "reset";
            case -1907596368: return "swim";
            case -1193264516: return "riding";
            case -343041212: return "ridingBoat";
            case -390694685: return "sitting";
            case -356999548: return "sittingArmsInfront";
            case -1985230220: return "walkspeed";
            case -1533413595: return "takeDamage";
            case -414722770: return "death";
            case 2053665356: return "feignDeath";
            case -350899940: return "revive";
            case 454478554: return "pulse";
            case -1345429757: return "flash";
            case 389871379: return "showPlayer";
            case 1914833150: return "hidePlayer";
            case -1518581387: return "startTeleport";
            case -1065991089: return "endTeleport";
            case 1673686245: return "aimFishingRod";
            case 577303787: return "throwFishingRod";
            case 1975517117: return "fishing";
            case -1305355105: return "reelFishingRod";
            case 1763897515: return "pullBackFishingRod";
            case -1704462721: return "pullBackFishingRodFail";
            case 296203075: return "driving";
            case 759586287: return "playingInstrument";
            case -1498481396: return "prevulnerable";
            case 425101933: return "vulnerable";
            case -2008574808: return "endVulnerable";
            case 573175182: return "scream";
            case 284637663: return "scream2";
            case 1743784265: return "scream3";
            case -54247569: return "grow";
            case -1923363222: return "hasActivated";
            case 2039883312: return "isActivating";
            case 2043490037: return "isDeactivating";
            case 1260321794: return "active";
            case -1949102368: return "inactive";
            case -1023692900: return "scaleUp";
            case -269493070: return "scaleDown";
            case -1160461675: return "fadeIn";
            case -1475453303: return "fadeOut";
            case -1884439050: return "shortBounce";
            case 346641107: return "longBounce";
            case 750135729: return "criticalBounce";
            case -1158233568: return "click";
            case -1458138319: return "showIcon";
            case -1838420484: return "wobble";
            case -1473092350: return "startExplode";
            case 1416834189: return "explode";
            case 267581710: return "isHatching";
            case -1296348555: return "hatch";
            case -849250722: return "hasHatched";
            case -568891545: return "state0";
            case -1458546703: return "state1";
            case 806946379: return "state2";
            case -1753203768: return "goToState0";
            case -528020642: return "goToState1";
            case 2039372516: return "goToState2";
            case 1408713878: return "goUp";
            case -225098472: return "inAir";
            case 584621764: return "goDown";
            case 46335079: return "screech";
            case -360926955: return "glow";
            case 1133833840: return "up";
            case 486510651: return "down";
            case 595663797: return "side";
            case -1577224171: return "side2";
            case 2063870753: return "skimLeft";
            case -1144262676: return "skimRight";
            case 1574812785: return "error";
            case -1638894518: return "reveal";
            case -714038971: return "isRevealed";
            case 243082084: return "isNotRevealed";
            case -1619438193: return "start";
            case -1587601938: return "loop";
            case 16528305: return "end";
            case 318865860: return "close";
            case 80170468: return "closed";
            case 238408899: return "opening";
            case -1536130140: return "open";
            case 842569181: return "blink";
            case -331764715: return "lookAround";
            case 1748255856: return "follow";
            case 1749173997: return "stopFollow";
            case -1278052697: return "expand";
            case 1875937994: return "startEnergy";
            case 1796921150: return "endEnergy";
            case 436585760: return "intro";
            case 199885753: return "startTicking";
            case 2139093004: return "plantIndex";
            case 1946563650: return "shake";
            case 1266726044: return "plantShakeL";
            case -1315993089: return "plantShakeR";
            case 123900351: return "shine";
            case -1248613499: return "ripe";
            case -13548874: return "plantGrow";
            case 2091772437: return "cycleOffset";
            case -285297370: return "turnToDrop";
            case 2065167676: return "turnToPickUp";
            case 570552902: return "progress";
            case 1494526215: return "castAttack";
            case -621508332: return "voidAttack";
            case -1569965903: return "crack1";
            case 301701564: return "plantShakeGentleL";
            case -336288545: return "plantShakeGentleR";
            case 1004185915: return "vulnerableEnd";
            case -316323548: return "dead";
            case 198769013: return "chargeEnd";
            case 1560322550: return "bombScarabExplode";
            case 435238892: return "wobbleL";
            case -469890417: return "wobbleR";
            case -643905814: return "soulPowerup";
            case -174538030: return "coreBossSpawnOrbs";
            case -657533988: return "hum";
            case 1035522150: return "chargeAnticipationStart";
            case 1264478031: return "chargeStart";
            case 1490946511: return "fire";
            case -55886041: return "attackLeftFar";
            case -290922184: return "attackLeft";
            case -550114330: return "attackRight";
            case 267198559: return "attackRightFar";
            case -1225259135: return "beep";
            // The longest name returned is "chargeAnticipationStart" at 23 characters.
            // FixedString32Bytes holds at most 29 UTF-8 bytes of text. Any name added later has to
            // fit that limit, or the conversion from the string literal will not produce the full
            // name.
            case -624168705: return "attackFar";
        }
        // This branch is reached for any id with no case above, including ids from other systems
        // and values built at runtime. The widest input, int.MinValue, gives "unknown:
        // -2147483648", which is 9 + 11 = 20 bytes and still fits within the 29-byte capacity, so
        // no int can overflow this result.
        return $"unknown: {hash}";
    }
}
