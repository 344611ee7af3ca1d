/*
 * Assigns each animator trigger or parameter name a fixed int id as a public constant. It also
 * provides a debug lookup that turns an id back into its identifier text. Callers use the
 * constants directly, and nothing here computes or checks them at run time. __debug_GetName is the
 * only method: it matches an int against every constant in one switch and returns the matching
 * identifier as a FixedString32Bytes. When nothing matches, it returns an "unknown: " text
 * carrying the raw number. The Unity.Collections import exists only for that return type.
 */
using Unity.Collections;

/// <summary>
/// Fixed integer ids for animator triggers and parameters, one public const per name. The values
/// themselves are what callers pass around and compare; the identifiers exist only for source
/// readability. Each value here must stay unique and its name must have a case in the switch of
/// __debug_GetName, or the debug lookup will report a live id as unknown.
/// </summary>
public class AnimID
{
    /// <summary>
    /// These are declared const rather than static readonly because switch case labels need
    /// compile-time constants, and __debug_GetName depends on that. Because they are const, each
    /// value is copied into every caller's compiled code at build time. A number changed here
    /// therefore reaches other assemblies only after they are rebuilt against this one. Until then
    /// they keep comparing against the old value.
    /// </summary>
    public const int _static = 2046021542;
    /// <summary>
    /// The values are plain 32-bit signed ints and may be negative, as this one is. Nothing in the
    /// file orders them or reserves ranges. A new id can be any int not already used above, as long
    /// as it also gets its own case in the switch.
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
    /// <summary>
    /// scream2 and scream3 are independent values, not offsets from scream. scream is 573175182 and
    /// scream2 is 284637663, so code must never derive one from another by arithmetic.
    /// </summary>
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
    /// The digit suffixes on state0 to state2 and goToState0 to goToState2 belong only to the
    /// names. state0 is -568891545 and state1 is -1458546703, so state1 is not state0 plus one.
    /// Looping over a counter to reach these ids would give wrong values; each must be named
    /// explicitly.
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
    /// <summary>
    /// wobbleL and wobbleR are separate ids from wobble, and the lookup treats them separately.
    /// Looking up 435238892 returns "wobbleL", never "wobble", so logs keep the variants apart.
    /// </summary>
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
    /// <summary>
    /// attackFar is the last constant. Any id appended after it also needs a matching case in the
    /// switch, next to the attackFar case. Otherwise the lookup falls through to the "unknown" text
    /// for that id even though it is a live constant.
    /// </summary>
    public const int attackFar = -624168705;

    /// <summary>
    /// The result is a FixedString32Bytes, a value type with a fixed capacity of 29 UTF-8 bytes, so
    /// every text returned here must fit in that space. The method reads no state and allocates
    /// nothing shared, so calling it repeatedly with the same input always gives the same result.
    /// </summary>
    public static FixedString32Bytes __debug_GetName(int hash)
    {
        // Every case label names a constant from above. Adding or removing a name means editing
        // both places by hand. C# rejects two case labels with
        // the same value at compile time, so an accidental duplicate id shows up here as a build
        // error, even though the const declarations alone would accept it.
        switch (hash)
        {
            // Each case returns the identifier spelled exactly as it is declared, including the
            // leading underscore here. A log therefore shows the same name a maintainer would
            // search for in the source. If a literal did not match its label, it would still
            // compile, so the pairs must be checked by eye when edited.
            case _static: return "_static";
            // Each string literal is converted implicitly to FixedString32Bytes on return, and its
            // bytes are stored inside the returned struct. All the names here are ASCII, so their
            // byte count equals their character count.
            case movementX: return "movementX";
            case movementY: return "movementY";
            case orientationX: return "orientationX";
            case orientationY: return "orientationY";
            case rotationState: return "rotationState";
            case speedMult: return "speedMult";
            case hidden: return "hidden";
            case invisible: return "invisible";
            case appear: return "appear";
            case flicker: return "flicker";
            case idle: return "idle";
            case idleCombat: return "idleCombat";
            case idleEmote1: return "idleEmote1";
            case idleEmote2: return "idleEmote2";
            case idleEmote3: return "idleEmote3";
            case alertEmote1: return "alertEmote1";
            case alertEmote2: return "alertEmote2";
            case alertEmote3: return "alertEmote3";
            case combatEmote1: return "combatEmote1";
            case combatEmote2: return "combatEmote2";
            case combatEmote3: return "combatEmote3";
            case petting: return "petting";
            case happy: return "happy";
            case move: return "move";
            case preChase: return "preChase";
            case endChase: return "endChase";
            case charge: return "charge";
            case chargeAnticipation: return "chargeAnticipation";
            case collide: return "collide";
            case stun: return "stun";
            case roll: return "roll";
            case fall: return "fall";
            case sleep: return "sleep";
            case jump: return "jump";
            case bigJump: return "bigJump";
            case enragedJump: return "enragedJump";
            case land: return "land";
            case shoot: return "shoot";
            case detect: return "detect";
            case spawn: return "spawn";
            case enrage: return "enrage";
            case phaseTransition1: return "phaseTransition1";
            case wakeUp: return "wakeUp";
            case flying: return "flying";
            case lurking: return "lurking";
            case bush: return "bush";
            case goToBush: return "goToBush";
            case leaveBush: return "leaveBush";
            case peak: return "peak";
            case wave: return "wave";
            case startChanneling: return "startChanneling";
            case channeling: return "channeling";
            case eat: return "eat";
            case floating: return "floating";
            case noFloat: return "noFloat";
            case aiming: return "aiming";
            case attack: return "attack";
            case rangedAttack: return "rangedAttack";
            case rangedAttack2: return "rangedAttack2";
            case rangedAttack3: return "rangedAttack3";
            case beamAttack: return "beamAttack";
            case endBeamAttack: return "endBeamAttack";
            case chargeAttack: return "chargeAttack";
            case stab: return "stab";
            case longMeleeAttack: return "longMeleeAttack";
            case spearAttack: return "spearAttack";
            case shield: return "shield";
            case shieldUp: return "shieldUp";
            case anticipation: return "anticipation";
            case bury: return "bury";
            case buried: return "buried";
            case unearth: return "unearth";
            case placeItem: return "placeItem";
            case placeWater: return "placeWater";
            case refillWater: return "refillWater";
            case shovelDig: return "shovelDig";
            case shovelFlatten: return "shovelFlatten";
            case paint: return "paint";
            case reset: return "reset";
            case swim: return "swim";
            case riding: return "riding";
            case ridingBoat: return "ridingBoat";
            case sitting: return "sitting";
            case sittingArmsInfront: return "sittingArmsInfront";
            case walkspeed: return "walkspeed";
            case takeDamage: return "takeDamage";
            case death: return "death";
            case feignDeath: return "feignDeath";
            case revive: return "revive";
            case pulse: return "pulse";
            case flash: return "flash";
            case showPlayer: return "showPlayer";
            case hidePlayer: return "hidePlayer";
            case startTeleport: return "startTeleport";
            case endTeleport: return "endTeleport";
            case aimFishingRod: return "aimFishingRod";
            case throwFishingRod: return "throwFishingRod";
            case fishing: return "fishing";
            case reelFishingRod: return "reelFishingRod";
            case pullBackFishingRod: return "pullBackFishingRod";
            case pullBackFishingRodFail: return "pullBackFishingRodFail";
            case driving: return "driving";
            case playingInstrument: return "playingInstrument";
            case prevulnerable: return "prevulnerable";
            case vulnerable: return "vulnerable";
            case endVulnerable: return "endVulnerable";
            case scream: return "scream";
            case scream2: return "scream2";
            case scream3: return "scream3";
            case grow: return "grow";
            case hasActivated: return "hasActivated";
            case isActivating: return "isActivating";
            case isDeactivating: return "isDeactivating";
            case active: return "active";
            case inactive: return "inactive";
            case scaleUp: return "scaleUp";
            case scaleDown: return "scaleDown";
            case fadeIn: return "fadeIn";
            case fadeOut: return "fadeOut";
            case shortBounce: return "shortBounce";
            case longBounce: return "longBounce";
            case criticalBounce: return "criticalBounce";
            case click: return "click";
            case showIcon: return "showIcon";
            case wobble: return "wobble";
            case startExplode: return "startExplode";
            case explode: return "explode";
            case isHatching: return "isHatching";
            case hatch: return "hatch";
            case hasHatched: return "hasHatched";
            // Tracing one lookup: the input -1458546703 matches the state1 label, so the method
            // returns "state1". The numeric suffix in the output comes from the literal, not from
            // the input value.
            case state0: return "state0";
            case state1: return "state1";
            case state2: return "state2";
            case goToState0: return "goToState0";
            case goToState1: return "goToState1";
            case goToState2: return "goToState2";
            case goUp: return "goUp";
            case inAir: return "inAir";
            case goDown: return "goDown";
            case screech: return "screech";
            case glow: return "glow";
            case up: return "up";
            case down: return "down";
            case side: return "side";
            case side2: return "side2";
            case skimLeft: return "skimLeft";
            case skimRight: return "skimRight";
            case error: return "error";
            case reveal: return "reveal";
            case isRevealed: return "isRevealed";
            case isNotRevealed: return "isNotRevealed";
            // Short generic names such as start, loop and end come back with no extra context. A
            // logged "end", for the input 16528305, carries only that word, and nothing in the
            // returned text tells which caller used it.
            case start: return "start";
            case loop: return "loop";
            case end: return "end";
            case close: return "close";
            case closed: return "closed";
            case opening: return "opening";
            case open: return "open";
            case blink: return "blink";
            case lookAround: return "lookAround";
            case follow: return "follow";
            case stopFollow: return "stopFollow";
            case expand: return "expand";
            case startEnergy: return "startEnergy";
            case endEnergy: return "endEnergy";
            case intro: return "intro";
            case startTicking: return "startTicking";
            case plantIndex: return "plantIndex";
            case shake: return "shake";
            case plantShakeL: return "plantShakeL";
            case plantShakeR: return "plantShakeR";
            case shine: return "shine";
            case ripe: return "ripe";
            case plantGrow: return "plantGrow";
            case cycleOffset: return "cycleOffset";
            case turnToDrop: return "turnToDrop";
            case turnToPickUp: return "turnToPickUp";
            case progress: return "progress";
            case castAttack: return "castAttack";
            case voidAttack: return "voidAttack";
            case crack1: return "crack1";
            case plantShakeGentleL: return "plantShakeGentleL";
            case plantShakeGentleR: return "plantShakeGentleR";
            case vulnerableEnd: return "vulnerableEnd";
            case dead: return "dead";
            case chargeEnd: return "chargeEnd";
            case bombScarabExplode: return "bombScarabExplode";
            case wobbleL: return "wobbleL";
            case wobbleR: return "wobbleR";
            case soulPowerup: return "soulPowerup";
            case coreBossSpawnOrbs: return "coreBossSpawnOrbs";
            case hum: return "hum";
            // chargeAnticipationStart, at 23 bytes, is the longest text returned by any case. That
            // leaves 6 bytes of headroom below the 29-byte capacity. New names longer than 29
            // ASCII characters would not fit in the return type.
            case chargeAnticipationStart: return "chargeAnticipationStart";
            case chargeStart: return "chargeStart";
            case fire: return "fire";
            case attackLeftFar: return "attackLeftFar";
            case attackLeft: return "attackLeft";
            case attackRight: return "attackRight";
            case attackRightFar: return "attackRightFar";
            case beep: return "beep";
            // The switch has no default label. Any int that matches none of the cases leaves the
            // switch and reaches the fallback return after it, rather than failing.
            case attackFar: return "attackFar";
        }
        // This fallback covers any id with no case, including a new constant whose case was never
        // added. The number is printed in decimal with its sign, so an input of -1 gives "unknown:
        // -1". The longest possible text, for int.MinValue, is "unknown: -2147483648" at 20 bytes,
        // which stays within the 29-byte capacity. The interpolated text is built as an ordinary
        // managed string first and then converted to the fixed string on return.
        return $"unknown: {hash}";
    }
}
