/// <summary>
/// Holds a fixed table of word puzzles grouped by level, hands out a single entry by level and
/// position, and can walk the whole table to count its entries. The table is built once, when the
/// class is first used, from nested initializers in which each inner block is one level and each
/// item in it is one puzzle. GetPuzzle reads the table directly with no checks of its own.
/// VerifyPuzzles visits each level and each position in order, touches each entry's clues array,
/// and writes the total number of entries through CustomDebug.LogWarning.
/// </summary>
public static class SLPuzzleDataConst {
	
	/// <summary>
	/// A rectangular two-dimensional array: the first index picks the level block and the second
	/// the puzzle inside it. C# requires every inner block of a rectangular initializer to have the
	/// same length, so each level holds as many puzzles as the first block, which has twenty. In
	/// the entries, the letter string's length is the square of the leading number. For example, 3
	/// with "yoke" and "yolk" gives the nine characters "EY.OKYLKO", which are those words' eight
	/// letters plus one '.'. The sentence with "_" is followed by the word that fills the gap, such
	/// as "five" for "is one less than _". The field is public, static and not readonly, so any
	/// code can replace the table or swap entries.
	/// </summary>
	public static SLPuzzleData[,] data = {

 		//  LEVEL 0
		{
			new SLPuzzleData(2, new string[] {"four"}      ,
				"OFRU", 
				"is one less than _", 
				"five"
			),
			new SLPuzzleData(2, new string[] {"same"}       ,
				"SMAE", 
				"is like _", 
				"similar"
			),
			new SLPuzzleData(2, new string[] {"mood"}       ,
				"DOOM", 
				"in reverse is _", 
				"doom"
			),
			new SLPuzzleData(2, new string[] {"link"}       ,
				"ILKN", 
				"what you do when you make a _", 
				"connection"
			),
			new SLPuzzleData(2, new string[] {"food"}       ,
				"DOFO", 
				"is often more delicious when I’m _", 
				"hungry"
			),
			new SLPuzzleData(2, new string[] {"hour"}       ,
				"RUHO", 
				"one is equal to _ minutes", 
				"sixty"
			),
			new SLPuzzleData(2, new string[] {"make"}       ,
				"MKAE", 
				"is another word for _", 
				"build"
			),
			new SLPuzzleData(2, new string[] {"last"}       ,
				"LAST", 
				"is the opposite of _", 
				"first"
			),
			new SLPuzzleData(2, new string[] {"heat"}       ,
				"HETA", 
				"is usually needed to _", 
				"cook"
			),
			new SLPuzzleData(2, new string[] {"rain"}       ,
				"IRNA", 
				"_ down", 
				"falls"
			),
			new SLPuzzleData(2, new string[] {"word"}       ,
				"ROWD", 
				"is something you can _", 
				"spell"
			),
			new SLPuzzleData(2, new string[] {"hard"}       ,
				"ADRH", 
				"is what it is when you find it _", 
				"difficult"
			),
			new SLPuzzleData(2, new string[] {"plum"}       ,
				"UPML", 
				"another word you can make with the same letters is _", 
				"lump"
			),
			new SLPuzzleData(2, new string[] {"easy"}       ,
				"EYAS", 
				"is what it is when you immediately see the _", 
				"solution"
			),
			new SLPuzzleData(2, new string[] {"foot"}       ,
				"FTOO", 
				"one is equal to twelve _", 
				"inches"
			),
			new SLPuzzleData(2, new string[] {"sort"},
				"ROST", 
				"another word for this is _", 
				"group"
			),
			new SLPuzzleData(2, new string[] {"sing"},
				"INSG", 
				"what a _ does", 
				"vocalist"
			),
			new SLPuzzleData(2, new string[] {"have"},
				"HEAV", 
				"implies a sense of _", 
				"ownership"
			),
			new SLPuzzleData(2, new string[] {"them"},
				"TEHM", 
				"can be associated with any group that doesn’t include _", 
				"myself"
			),
			new SLPuzzleData(2, new string[] {"done"},
				"ENDO", 
				"when you are _", 
				"finished"
			),
		},

 		//  LEVEL 1
		{
			new SLPuzzleData(3, new string[] {"yoke", "yolk"},
				"EY.OKYLKO", 
				"they sound the same but have _ meanings", 
				"different"
			),
			new SLPuzzleData(3, new string[] {"buy", "bought"},
				"BUYGUOTHB", 
				"one is the _ tense of the other", 
				"past"
			),
			new SLPuzzleData(3, new string[] {"black", "blue"},
				"ELBUKBCAL", 
				"colors related to a _", 
				"bruise"
			),
			new SLPuzzleData(3, new string[] {"wet", "paint"},
				".TTPNEIAW", 
				"words of _", 
				"warning"
			),
			new SLPuzzleData(3, new string[] {"oil", "water"},  
				"LIO.TEAWR", 
				"don’t _", 
				"mix"
			),
			new SLPuzzleData(3, new string[] {"lost", "found"},
				"FLSOOTUND", 
				"are _", 
				"opposites"
			),
			new SLPuzzleData(3, new string[] {"moon", "stars"},
				"SMAOTRNOS", 
				"are visible to the naked eye at _", 
				"night"
			),
			new SLPuzzleData(3, new string[] {"first", "gold"},
				"FLDIOSGRT", 
				"marks of a _", 
				"winner"
			),
			new SLPuzzleData(3, new string[] {"pen", "sword"},
				".DOPWRENS", 
				"one is _ than the other", 
				"mightier"
			),
			new SLPuzzleData(3, new string[] {"pole", "vault"},
				"OLVPAEULT", 
				"a _ and field event", 
				"track"
			),
			new SLPuzzleData(3, new string[] {"first", "name"},
				"REMSIAFTN", 
				"_ Bond", 
				"James"
			),
			new SLPuzzleData(3, new string[] {"double", "two"},
				"LEUWBOOTD", 
				"each is twice more than _", 
				"one"
			),
			new SLPuzzleData(3, new string[] {"full", "house"},
				"FHOUSUELL", 
				"when you have a three-of-a-kind and a pair in _", 
				"poker"
			),
			new SLPuzzleData(3, new string[] {"hello", "bye"},
				"OBYLLEEH.",
				"how one can start and end a _ conversation", 
				"phone"
			),
			new SLPuzzleData(3, new string[] {"jam", "bread"},  
				"DE.RAJBMA", 
				"_ is a drink with these two items", 
				"tea"
			),
			new SLPuzzleData(3, new string[] {"free", "style"},
				"RFESELETY", 
				"together, can be associated with _", 
				"swimming"
			),
			new SLPuzzleData(3, new string[] {"fir", "oak", "elm"},
				"KIRMAFLEO", 
				"are kinds of _", 
				"trees"
			),
			new SLPuzzleData(3, new string[] {"pour", "pore"},
				"RUOOEPRP.", 
				"_ alike", 
				"sound"
			),
			new SLPuzzleData(3, new string[] {"open", "close"},
				"LSEOCONEP", 
				"what you do with a _", 
				"door"
			),
			new SLPuzzleData(3, new string[] {"true", "false"},
				"TUEAREFLS", 
				"'this is a lie,' is a _", 
				"paradox"
			),
		},
 		//  LEVEL 2
		{
			new SLPuzzleData(3, new string[] {"quick", "fast"},
				"FSTACIQUK", 
				"opposites of _", 
				"slow"
			),
			new SLPuzzleData(3, new string[] {"black", "jack"},
				"JAKLACBKC", 
				"is _ plus one", 
				"twenty"
			),
			new SLPuzzleData(3, new string[] {"mouse", "mice"},
				"CIMESUEMO", 
				"this is an example of an _ noun", 
				"irregular"
			),
			new SLPuzzleData(3, new string[] {"pause", "paws"},
				"SUSEAWPAP", 
				"are _", 
				"homophones"
			),
			new SLPuzzleData(3, new string[] {"ear", "era", "are"},
				"ARERERAEA", 
				"they all use the same _ letters", 
				"three"
			),
			new SLPuzzleData(3, new string[] {"hands", "face"},
				"FACADENHS", 
				"what you may see on a _", 
				"clock"
			),
			new SLPuzzleData(3, new string[] {"bird", "plane"},  
				"EDBNRIALP", 
				"people seem to mistake _ for them", 
				"superman"
			),
			new SLPuzzleData(3, new string[] {"powder", "keg"},
				"REKEOGWDP", 
				"individually safe, together _", 
				"dangerous"
			),
			new SLPuzzleData(3, new string[] {"rainy", "dry"},
				"YDYRNA.RI", 
				"are seasons in a _ climate", 
				"tropical"
			),
			new SLPuzzleData(3, new string[] {"north", "pole"},
				"POLTREHNO", 
				"where _ is supposed to reside", 
				"santa"
			),
			new SLPuzzleData(3, new string[] {"war", "peace"},
				".RAEEWACP", 
				"are _", 
				"antonyms"
			),
			new SLPuzzleData(3, new string[] {"gas", "oil", "wax"},
				"WAXAGISLO", 
				"can _ fire", 
				"fuel"
			),
			new SLPuzzleData(3, new string[] {"run", "sprint"},
				"SRNPUITNR", 
				"faster than a _", 
				"jog"
			),
			new SLPuzzleData(3, new string[] {"bow", "arrow"},  
				"WOB.ORWAR", 
				"tools of _", 
				"cupid"
			),
			new SLPuzzleData(3, new string[] {"coffee", "tea"}, 
				"CFFEOEEAT", 
				"are normally hot _", 
				"drinks"
			),
			new SLPuzzleData(3, new string[] {"blind", "spot"}, 
				"LBOIPTDNS", 
				"what we should _ out for, since we sometimes can’t see it", 
				"watch"
			),
			new SLPuzzleData(3, new string[] {"sheep", "bull"}, 
				"SHEULEBPL", 
				"when compounded with _, it becomes one", 
				"dog"
			),
			new SLPuzzleData(3, new string[] {"dot", "period"}, 
				"DRPOEITDO", 
				"each makes a _", 
				"point"
			),
			new SLPuzzleData(3, new string[] {"left", "right"}, 
				"LHTEGRTFI", 
				"can be provided as _", 
				"directions"
			),
			new SLPuzzleData(3, new string[] {"pizza", "tire"}, 
				"EIZPRZITA", 
				"are both commonly known to be _", 
				"round"
			),
			
		},
 		//  LEVEL 3
		{
			new SLPuzzleData(3, new string[] {"cat", "mouse"},
				"T.EAMSCOU", 
				"are said to be _", 
				"enemies"
			),
			new SLPuzzleData(3, new string[] {"home", "house"},
				"EOHSUMHOE", 
				"one is where your _ is", 
				"heart"
			),
			new SLPuzzleData(3, new string[] {"yolk", "white"},
				"IHWTOKYEL", 
				"belong to an _", 
				"egg"
			),
			new SLPuzzleData(3, new string[] {"ping", "pong"},
				"PN.GIOGNP", 
				"is a _ name for table tennis", 
				"trademarked"
			),
			new SLPuzzleData(3, new string[] {"king", "queen"},
				"NEKEUIQNG", 
				"another word for their daughter is _", 
				"princess"
			),
			new SLPuzzleData(3, new string[] {"open", "book"},
				".POOEKBON", 
				"another way to say someone is _", 
				"transparent"
			),
			new SLPuzzleData(3, new string[] {"milk", "shake"},
				"MLEIKKAHS", 
				"_ is a classic", 
				"vanilla"
			),
			new SLPuzzleData(3, new string[] {"pipe", "dream"},
				"AEDMIRPPE", 
				"the _ dream", 
				"impossible"
			),
			new SLPuzzleData(3, new string[] {"night", "day"},
				".TYHANGID", 
				"the _ between is usually obvious", 
				"difference"
			),
			new SLPuzzleData(3, new string[] {"tic", "tac", "toe"},
				"OTAETCTIC", 
				"it's a _", 
				"game"
			),
			new SLPuzzleData(3, new string[] {"read", "write"},
				"RIERWTEAD", 
				"if you can do both, then you’re _", 
				"literate"
			),
			new SLPuzzleData(3, new string[] {"white", "flag"},
				"FIWLTHEAG", 
				"a sign of _", 
				"surrender"
			),
			new SLPuzzleData(3, new string[] {"rocky", "road"},
				"ROCAOKDYR", 
				"an ice cream _", 
				"flavor"
			),
			new SLPuzzleData(3, new string[] {"brain", "food"}, 
				"INDAOORBF", 
				"a popular one would be _", 
				"blueberries"
			),
			new SLPuzzleData(3, new string[] {"court", "room"}, 
				"RCOOOMURT", 
				"where _ battles are supposed to be fought", 
				"legal"
			),
			new SLPuzzleData(3, new string[] {"charm", "time"}, 
				"MTAIRHEMC", 
				"other meanings for the word _", 
				"spell"
			),
			new SLPuzzleData(3, new string[] {"lose", "draw"}, 
				"WD.RASLOE", 
				"_, lose or draw", 
				"win"
			),
			new SLPuzzleData(3, new string[] {"brand", "name"}, 
				"BEMRANNAD", 
				"it's a fruit", 
				"apple"
			),
			new SLPuzzleData(3, new string[] {"good", "luck"}, 
				"CDOUKOLG.", 
				"another way to say “_ a leg”", 
				"break"
			),
			new SLPuzzleData(3, new string[] {"meat", "plant"}, 
				"TAPELAMTN", 
				"what _ eat", 
				"omnivores"
			),
		},

 		//  LEVEL 4
		{
			new SLPuzzleData(3, new string[] {"drip", "drop"},
				"PIPORDDR.", 
				"it’s a _", 
				"leak"
			),
			new SLPuzzleData(3, new string[] {"high", "noon"},
				"HNOINO.GH", 
				"when the _ is at its peak", 
				"sun"
			),
			new SLPuzzleData(3, new string[] {"cub", "pup", "kit"},
				"TCPIUUKBP", 
				"are names of the _ of some animals", 
				"young"
			),
			new SLPuzzleData(3, new string[] {"night", "mare"},
				"MHTAGIREN", 
				"it's a bad _", 
				"dream"
			),
			new SLPuzzleData(3, new string[] {"fun", "house"},
				"HOU.SEFUN", 
				"a place that usually contains a variety of _", 
				"mirrors"
			),
			new SLPuzzleData(3, new string[] {"dead", "alive"},
				"DVEELIADA", 
				"when you’re _", 
				"wanted"
			),
			new SLPuzzleData(3, new string[] {"best", "worst"},
				"TSTOSEWRB", 
				"these are _", 
				"extremes"
			),
			new SLPuzzleData(3, new string[] {"power", "bank"},
				"KOPANWBRE", 
				"time to _", 
				"recharge"
			),
			new SLPuzzleData(3, new string[] {"grey", "blue"},
				"BRYLEGEU.", 
				"colors of _", 
				"sadness"
			),
			new SLPuzzleData(3, new string[] {"below", "down"},
				"ELWWBONOD", 
				"where you go if you want to go _", 
				"lower"
			),
			new SLPuzzleData(3, new string[] {"there", "here"},
				"HREEEERHT", 
				"covers all _", 
				"places"
			),
			new SLPuzzleData(3, new string[] {"turn", "table"},
				"ENRBLUATT", 
				"when compounded, is another name for a _ Susan", 
				"lazy"
			),
			new SLPuzzleData(3, new string[] {"black", "red"},
				"KALCBR.DE", 
				"common colors of a beetle called a _", 
				"ladybug"
			),
			new SLPuzzleData(3, new string[] {"think", "tank"},
				"NKTKAHTNI", 
				"used together is not an armored _", 
				"vehicle"
			),
			new SLPuzzleData(3, new string[] {"enter", "exit"},
				"XERINEETT", 
				"through these _", 
				"doors"
			),
			new SLPuzzleData(3, new string[] {"horse", "tail"},
				"TSEAIRHOL", 
				"can both be associated with a _", 
				"pony"
			),
			new SLPuzzleData(3, new string[] {"tooth", "ache"},  
				"HTTCOOAHE", 
				"time to call a _", 
				"dentist"
			),
			new SLPuzzleData(3, new string[] {"life", "death"}, 
				"DAHEITEFL", 
				"it’s _ if its a matter of these two", 
				"urgent"
			),
			new SLPuzzleData(3, new string[] {"ready", "fire"}, 
				"FDYAIRREE", 
				"_ is missing", 
				"aim"
			),
			new SLPuzzleData(3, new string[] {"drum", "stick"}, 
				"USTMRIKCD", 
				"the lower joint of a _ chicken leg", 
				"cooked"
			),
		},

 		//  LEVEL 5
		{
			new SLPuzzleData(3, new string[] {"candy", "cane"}, 
				"NECAANCYD", 
				"usually seen having red and white _", 
				"stripes"
			),
			new SLPuzzleData(3, new string[] {"red", "yellow"}, 
				"YELDLWERO", 
				"the missing color in a traffic light is _", 
				"green"
			),
			new SLPuzzleData(3, new string[] {"speak", "hear"}, 
				"ARSEAPHKE", 
				"and _ no evil", 
				"see"
			),
			new SLPuzzleData(3, new string[] {"phone", "call"}, 
				"NECOLAHPL", 
				"is what you wait for when you want to hear it _", 
				"ring"
			),
			new SLPuzzleData(3, new string[] {"pot", "pan", "wok"}, 
				"OPKPTOANW", 
				"another one might be a _", 
				"skillet"
			),
			new SLPuzzleData(3, new string[] {"brush", "comb"}, 
				"BMHBOSRUC", 
				"things you may use on your _", 
				"hair"
			),
			new SLPuzzleData(3, new string[] {"eleven", "two"}, 
				"WOETVNELE", 
				"use the same letters as 'one' and '_'", 
				"twelve"
			),
			new SLPuzzleData(3, new string[] {"blind", "mice"}, 
				"NIBIDLMCE", 
				"there were _ of them", 
				"three"
			),
			new SLPuzzleData(3, new string[] {"free", "throw"}, 
				"WORRHTFEE", 
				"applies in _", 
				"basketball"
			),
			new SLPuzzleData(3, new string[] {"faith", "hope"},
				"IHHTAOFPE", 
				"and _", 
				"love"
			),
			new SLPuzzleData(3, new string[] {"stop", "look"}, 
				"STPOKOLO.", 
				"and _", 
				"listen"
			),
			new SLPuzzleData(3, new string[] {"yeah", "right"}, 
				"THRYIGEAH", 
				"are two positives that together mean a _", 
				"negative"
			),
			new SLPuzzleData(3, new string[] {"field", "goal"}, 
				"IEDFGLLAO", 
				"can happen in a game of American _", 
				"football"
			),
			new SLPuzzleData(3, new string[] {"mine", "craft"}, 
				"ARCTFNMIE", 
				"compounded, it is the title for a very popular _", 
				"game"
			),
			new SLPuzzleData(3, new string[] {"rock", "paper"}, 
				"REPKAPCOR", 
				"_ completes this", 
				"scissors"
			),
			new SLPuzzleData(3, new string[] {"couple", "duo"}, 
				"OUCDLOEUP", 
				"or a _", 
				"pair"
			),
			new SLPuzzleData(3, new string[] {"green", "blue"}, 
				"NLBEGUREE", 
				"missing in this additive color model is _", 
				"red"
			),
			new SLPuzzleData(3, new string[] {"milk", "white"}, 
				"WKMHILITE", 
				"and _ chocolate", 
				"dark"
			),
			new SLPuzzleData(3, new string[] {"kidney", "soy"}, 
				"YDNIEYKSO", 
				"are two kinds of _", 
				"beans"
			),
			new SLPuzzleData(3, new string[] {"wine", "glass"}, 
				"ALWGSISEN", 
				"a good one is made out of lead _", 
				"crystal"
			),
		},

 		//  LEVEL 6
		{
			new SLPuzzleData(4, new string[] {"task", "job", "chore", "duty"},
				"CHSAEOKTROJDBYTU", 
				"are other words for _", 
				"work"
			),
			new SLPuzzleData(4, new string[] {"north", "south", "east"},
				"NSEAOOTSRUT.HTH.", 
				"and _", 
				"west"
			),
			new SLPuzzleData(4, new string[] {"prays", "preys", "praise"},
				"PRSESPEISYRAYAPR", 
				"they all sound the _", 
				"same"
			),
			new SLPuzzleData(4, new string[] {"swear", "swore", "sworn"},
				"SWNRSEAROWWOER.S", 
				"makes me think of _", 
				"tenses"
			),
			new SLPuzzleData(4, new string[] {"joey", "jill", "jack", "herd"},
				"JYOLAELJCIEHKJDR", 
				"these are _", 
				"kangaroos"
			),
			new SLPuzzleData(4, new string[] {"small", "medium", "large"},  
				"MDMUEAILLSRLEGMA", 
				"are _", 
				"sizes"
			),
			new SLPuzzleData(4, new string[] {"right", "write", "rite"}, 
				"ETIEGIRTRHIWT..R", 
				"are _ the same way", 
				"expressed"
			),
			new SLPuzzleData(4, new string[] {"tram", "cram", "dram", "gram"}, 
				"MATMGRARRDRCAMAM", 
				"a difference of one _", 
				"letter"
			),
			new SLPuzzleData(4, new string[] {"day", "week", "month", "year"}, 
				"MYEKODAENAERYTHW", 
				"can be seen on a _", 
				"calendar"
			),
			new SLPuzzleData(4, new string[] {"beg", "bone", "bark", "bite"}, 
				"EGK.BBRETABNEIBO", 
				"makes me think of a _", 
				"dog"
			),
			new SLPuzzleData(4, new string[] {"break", "crack", "divide"}, 
				"KCRBAREECKADDIVI", 
				"ways to take things _", 
				"apart"
			),
			new SLPuzzleData(4, new string[] {"diamond", "heart", "club"}, 
				"LUAICMBDEAONHRTD", 
				"and a _", 
				"spade"
			),
			new SLPuzzleData(4, new string[] {"green", "white", "black"}, 
				"CATELKIH.BWGNEER", 
				"are general types of _", 
				"tea"
			),
			new SLPuzzleData(4, new string[] {"hour", "minute", "second"}, 
				"HDURNOTUCOENSEIM", 
				"makes me think of a _", 
				"watch"
			),
			new SLPuzzleData(4, new string[] {"foal", "mare", "stallion"}, 
				"ETSLRAAFAILOMLON", 
				"these are _", 
				"horses"
			),
			new SLPuzzleData(4, new string[] {"peace", "calm", "control"}, 
				"CEPOAENCLOLTCARM", 
				"when you achieve _", 
				"order"
			),
			new SLPuzzleData(4, new string[] {"hatchling", "cow", "bull"}, 
				"LNGWIHOCLBCTLUAH", 
				"_ is the missing pair", 
				"alligator"
			),
			new SLPuzzleData(4, new string[] {"fred", "fed", "ted", "bread"}, 
				".DABETREDRFEDEFD", 
				"words in a tongue _", 
				"twister"
			),
			new SLPuzzleData(4, new string[] {"soon", "now", "later", "then"}, 
				"OOERNTSTAOEHLNWN", 
				"are all associated with _", 
				"time"
			),
			new SLPuzzleData(4, new string[] {"gobbler", "hen", "poult"}, 
				".HEETNLRLPBBUOGO", 
				"these are _", 
				"turkeys"
			),
		},
		//  LEVEL 7
		{
			new SLPuzzleData(4, new string[] {"sight", "touch", "taste"},  
				"SHC.GITUHATOTTSE", 
				"are some of our _", 
				"senses"
			),
			new SLPuzzleData(4, new string[] {"side", "corner", "pocket"},
				"SDENEIRRPOKOTECC", 
				"can be linked to a game of _", 
				"billiards"
			),
			new SLPuzzleData(4, new string[] {"snap", "crackle", "pop"},
				"C.E.RPPLAAOKNSCP", 
				"are _", 
				"sounds"
			),
			new SLPuzzleData(4, new string[] {"who", "what", "where", "when"},
				"NEREHEWWWHHHWOTA", 
				"and _", 
				"why"
			),
			new SLPuzzleData(4, new string[] {"chop", "rind", "barrel"},
				"BARERORLIHP.CND.", 
				"can all be associated with _", 
				"pork"
			),
			new SLPuzzleData(4, new string[] {"gold", "silver", "bronze"},
				"SINZGOLERODVBLER", 
				"are _", 
				"medals"
			),
			new SLPuzzleData(4, new string[] {"arts", "star", "rats", "tars"}, 
				"ATSSRTATSAARRSRT", 
				"use the same _", 
				"letters"
			),
			new SLPuzzleData(4, new string[] {"rose", "gnome", "flowers"}, 
				"SROERESGFWONLOEM", 
				"can all be associated with a _", 
				"garden"
			),
			new SLPuzzleData(4, new string[] {"board", "pin", "messages"}, 
				"SGEMASESONIDBARP", 
				"can each be related to a _", 
				"bulletin"
			),
			new SLPuzzleData(4, new string[] {"bath", "blow", "wrap", "gum"}, 
				"ABLOTBWAMHPRUG.W", 
				"each can be combined with _", 
				"bubble"
			),
			new SLPuzzleData(4, new string[] {"pear", "palm", "pine", "teak"}, 
				"EMRANLAEIPTPPEAK", 
				"each is a kind of _", 
				"tree"
			),
			new SLPuzzleData(4, new string[] {"dash", "tear", "dart", "race"},
				"TRHERSACAARTDDAE", 
				"can also mean _", 
				"sprint"
			),
			new SLPuzzleData(4, new string[] {"soprano", "tenor", "bass"}, 
				"RPOEASTNNSAOOBSR", 
				"and _", 
				"alto"
			),
			new SLPuzzleData(4, new string[] {"red", "black", "odd", "even"}, 
				"REN.VEDDEODCBLAK", 
				"makes me think of a _ wheel", 
				"roulette"
			),
			new SLPuzzleData(4, new string[] {"buy", "sell", "trade", "own"}, 
				"RTULAYBL.DWEEONS", 
				"what you can do with _", 
				"stocks"
			),
			new SLPuzzleData(4, new string[] {"porridge", "bed", "bears"}, 
				"PBEEOADBRDREIRGS", 
				"are present in the tale involving _", 
				"goldilocks"
			),
			new SLPuzzleData(4, new string[] {"yellow", "orange", "pink"}, 
				"GNLOEALWRIYEOPNK", 
				"are _ colors", 
				"neon"
			),
			new SLPuzzleData(4, new string[] {"reigns", "rains", "reins"}, 
				"SNNSEIIRRGARNSIE", 
				"you can _ these words the same way", 
				"utter"
			),
			new SLPuzzleData(4, new string[] {"rectangle", "square"}, 
				"ERTCEAAELNURG.SQ", 
				"are objects having _ sides", 
				"four"
			),
			new SLPuzzleData(4, new string[] {"bacon", "sausage", "ham"}, 
				".BAMEHACGAAOSUNS", 
				"things that can be made from a _", 
				"pig"
			),
		},

		//  LEVEL 8
		{
			new SLPuzzleData(4, new string[] {"jelly", "glazed", "plain"}, 
				"GNIALYLLZAPLDEJE", 
				"are kinds of _", 
				"doughnuts"
			),
			new SLPuzzleData(4, new string[] {"first", "second", "third"}, 
				"ISECFROTSDHNTIRD", 
				"in contests, are not _ but are places", 
				"locations"
			),
			new SLPuzzleData(4, new string[] {"bronze", "brass", "steel"}, 
				"EZNRRABOSBEESSTL", 
				"are _", 
				"alloys"
			),
			new SLPuzzleData(4, new string[] {"evil", "live", "veil", "vile"}, 
				"VEVIIEELLIELLVIV", 
				"are _ of each other", 
				"anagrams"
			),
			new SLPuzzleData(4, new string[] {"peace", "piece", "peas"}, 
				"EAPIECAEPESC.P.E", 
				"are _ the same way", 
				"pronounced"
			),
			new SLPuzzleData(4, new string[] {"lemon", "gold", "canary"}, 
				"RAOMNYNEOADLGLC.", 
				"makes me see _", 
				"yellow"
			),
			new SLPuzzleData(4, new string[] {"outplay", "outlast"}, 
				"LTU..AOOSYUTTALP", 
				"_ is missing", 
				"outwit"
			),
			new SLPuzzleData(4, new string[] {"zebra", "donkey", "horse"}, 
				"AHYZROEERBKNESDO", 
				"another equid is a _", 
				"mule"
			),
			new SLPuzzleData(4, new string[] {"arrogance", "conceit"}, 
				"OCNCNGAECTOREIAR", 
				"signs of too much _", 
				"pride"
			),
			new SLPuzzleData(4, new string[] {"sunblock", "swimwear"}, 
				"MICSWOWKLEUSBNAR", 
				"makes me think of the _", 
				"beach"
			),
			new SLPuzzleData(4, new string[] {"ace", "king", "queen", "jack"}, 
				"ACQUGNEEIJEKKACN", 
				"a _ completes it", 
				"ten"
			),
			new SLPuzzleData(4, new string[] {"motel", "hotel", "hostel"}, 
				"OLETSHOMETEHLLTO", 
				"are places of _", 
				"lodging"
			),
			new SLPuzzleData(4, new string[] {"ship", "ware", "ball", "head"}, 
				"WBEHAAALDRLSEPIH", 
				"can all be compounded with _", 
				"hard"
			),
			new SLPuzzleData(4, new string[] {"liberty", "cabbage"}, 
				"YTGERLIAEBBB.CA.", 
				"was temporarily a name for _", 
				"sauerkraut"
			),
			new SLPuzzleData(4, new string[] {"hiss", "hoot", "bark", "purr"}, 
				"BAHKRPRIRUSSTOOH", 
				"another verb for an animal sound is _", 
				"roar"
			),
			new SLPuzzleData(4, new string[] {"cross", "sulky", "snappy"}, 
				"PSSRYPOCKLASYSUN", 
				"also mean _", 
				"grumpy"
			),
			new SLPuzzleData(4, new string[] {"myth", "saga", "tale", "epic"}, 
				"AGAESCHPEAITLTMY", 
				"are each like a _", 
				"fable"
			),
			new SLPuzzleData(4, new string[] {"father", "mother", "home"}, 
				"REOTFRHMEAHETHMO", 
				"can all be compounded with _", 
				"land"
			),
			new SLPuzzleData(4, new string[] {"music", "song", "star", "art"}, 
				"CSSAITORSNATUMGR", 
				"can all be associated with _", 
				"pop"
			),
			new SLPuzzleData(4, new string[] {"attorney", "counsel"}, 
				"ROCO.NTUEETNLYSA", 
				"other names for a _", 
				"lawyer"
			),
		},

		//  LEVEL 9
		{
			new SLPuzzleData(4, new string[] {"luck", "belly", "jack", "hot"}, 
				"CKCKALUYJELOBLTH", 
				"can all be compounded with _", 
				"pot"
			),
			new SLPuzzleData(4, new string[] {"cube", "pyramid", "cone"}, 
				"DI.CBEMOPUNACYRE", 
				"are objects with three _", 
				"dimensions"
			),
			new SLPuzzleData(4, new string[] {"security", "bond", "loan"}, 
				"CUYTELRISNONDBOA", 
				"are all associated to _", 
				"mortgage"
			),
			new SLPuzzleData(4, new string[] {"merry", "jolly", "jovial"}, 
				"LVOJAIJOMLLYYERR", 
				"also mean _", 
				"happy"
			),
			new SLPuzzleData(4, new string[] {"screw", "nail", "nut", "bolt"}, 
				"ANOBILWELTNRTUCS", 
				"another item you can add to the list is _", 
				"washer"
			),
			new SLPuzzleData(4, new string[] {"fortress", "citadel"}, 
				"ICDFTAOESSRLERT.", 
				"are other words for _", 
				"castle"
			),
			new SLPuzzleData(4, new string[] {"butter", "whey", "cheese"}, 
				"YESWTEHEETBERUCH", 
				"all come from _", 
				"milk"
			),
			new SLPuzzleData(4, new string[] {"monument", "feature"}, 
				"EMON.RUUTEMTNFEA", 
				"things to look for when looking for a _", 
				"landmark"
			),
			new SLPuzzleData(4, new string[] {"middle", "index", "ring"}, 
				".DERNIXIDIGNMDLE", 
				"and the littlest one is the _", 
				"pinky"
			),
			new SLPuzzleData(4, new string[] {"corn", "rice", "potatoes"}, 
				"NRCESOIPCEROOTAT", 
				"are _ food", 
				"staple"
			),
			new SLPuzzleData(4, new string[] {"three", "little", "pigs"}, 
				"LT.ELETEGIPRSITH", 
				"said they aren’t afraid of the big bad _", 
				"wolf"
			),
			new SLPuzzleData(4, new string[] {"porridge", "oatmeal"}, 
				"IMEADRTLGARPOEO.", 
				"are breakfast meals like _", 
				"cereal"
			),
			new SLPuzzleData(4, new string[] {"ambition", "vision"}, 
				"MAITIBIIVSOO..NN", 
				"_ can also mean either of the two", 
				"dream"
			),
			new SLPuzzleData(4, new string[] {"zone", "bone", "cone", "hone"}, 
				"HNEEOEBNNZNOOCOE", 
				"each is a letter more than _", 
				"one"
			),
			new SLPuzzleData(4, new string[] {"book", "size", "loudness"}, 
				"BESDOSNUEOSOZIKL", 
				"are all associated with _", 
				"volume"
			),
			new SLPuzzleData(4, new string[] {"water", "fireman", "tube"}, 
				"ATREWEBFNMUIATER", 
				"can all be associated with a _", 
				"hose"
			),
			new SLPuzzleData(4, new string[] {"negative", "feedback"}, 
				"BDNEEAGAECITFKVE", 
				"when taken the wrong way can be _", 
				"destructive"
			),
			new SLPuzzleData(4, new string[] {"sugar", "honey", "candy"}, 
				"EYRACNOGANUH.SDY", 
				"are _", 
				"sweet"
			),
			new SLPuzzleData(4, new string[] {"want", "need", "shortage"}, 
				"WANSEETHNDTOEGAR", 
				"when you _ something", 
				"lack"
			),
			new SLPuzzleData(4, new string[] {"departure", "arrival"}, 
				"ERIARRLVAPUTDEAR", 
				"airlines try to provide the _ times of these", 
				"estimated"
			),
		},
		//  LEVEL 10
		{
			new SLPuzzleData(4, new string[] {"drum", "win", "box", "hit", "tap"}, 
				"ITBDMHROTUWXPAIN", 
				"can all mean _", 
				"beat"
			),
			new SLPuzzleData(4, new string[] {"howl", "moon", "fur", "claws"}, 
				"HOWCFOLLOUNAMRSW", 
				"makes me think of a _", 
				"werewolf"
			),
			new SLPuzzleData(4, new string[] {"blend", "blind", "bland"}, 
				"LEDN.BNABILDLNDB", 
				"the difference between them is the _", 
				"vowel"
			),
			new SLPuzzleData(4, new string[] {"vodka", "rhum", "bourbon"}, 
				"NRBKUODAOUHOMBRV", 
				"_ would be another one", 
				"brandy"
			),
			new SLPuzzleData(4, new string[] {"balk", "foil", "halt", "stop"}, 
				"POSTKTLHBLIAALOF", 
				"mean the same thing as _", 
				"prevent"
			),
			new SLPuzzleData(4, new string[] {"right", "quite", "agreed"}, 
				"EIUQRETEGIDTARGH", 
				"are some answers that can mean _", 
				"yes"
			),
			new SLPuzzleData(4, new string[] {"list", "name", "itemize"}, 
				"EZILEMAITNMS.IET", 
				"also means _", 
				"enumerate"
			),
			new SLPuzzleData(4, new string[] {"starbucks", "coffee"}, 
				"FFKCOSEUCETB.SRA", 
				"is a _ brand", 
				"popular"
			),
			new SLPuzzleData(4, new string[] {"fountain", "spring"}, 
				"SR.GPTINAN.ONIUF", 
				"are sources of _", 
				"water"
			),
			new SLPuzzleData(4, new string[] {"radius", "diameter"}, 
				"DAIDIREASUTM..ER", 
				"makes me think of a _", 
				"circle"
			),
			new SLPuzzleData(4, new string[] {"mustard", "nerve", "tear"}, 
				"RENMVEUTTESAARRD", 
				"are weapons when named with _", 
				"gas"
			),
			new SLPuzzleData(4, new string[] {"monitor", "keyboard"}, 
				"OBOTYARIERN.KDMO", 
				"are typically needed to use a _", 
				"computer"
			),
			new SLPuzzleData(4, new string[] {"lie", "try", "bye", "die", "why"}, 
				"YIE.HDYEEWYRILBT", 
				"rhyme with _", 
				"sigh"
			),
			new SLPuzzleData(4, new string[] {"envelope", "letter"}, 
				"EET.PLNTOVEELE.R", 
				"what you can still sometimes get in the _", 
				"mail"
			),
			new SLPuzzleData(4, new string[] {"omelette", "quiche"}, 
				"ETT.UI.EQCOLEHEM", 
				"are made using _", 
				"eggs"
			),
			new SLPuzzleData(4, new string[] {"dangerous", "unsafe"}, 
				"USD.NFAAUOENSREG", 
				"also known as _", 
				"hazardous"
			),
			new SLPuzzleData(4, new string[] {"break", "baker", "brake"}, 
				"B.KARRBEBEARKAKE", 
				"all use the same letters of the _", 
				"alphabet"
			),
			new SLPuzzleData(4, new string[] {"conflict", "fight", "war"}, 
				"TFITRCGHIANCWLFO", 
				"can be associated with _", 
				"quarrel"
			),
			new SLPuzzleData(4, new string[] {"fate", "luck", "fortune"}, 
				"OFKCFRLUEAT.TENU", 
				"other words for _", 
				"destiny"
			),
			new SLPuzzleData(4, new string[] {"social", "political"}, 
				"LIT.AICILOOCPSAL", 
				"are fields of study when combined with _", 
				"science"
			),
		},

		//  LEVEL 11
		{
			new SLPuzzleData(4, new string[] {"wolf", "fox", "coyote", "dog"}, 
				"XFOCOOWYFLDOGOET", 
				"another example would be a _", 
				"jackal"
			),
			new SLPuzzleData(4, new string[] {"waist", "inseam", "denim"}, 
				"MNIAIEWSNDTAISEM", 
				"can all be associated with a pair of _", 
				"jeans"
			),
			new SLPuzzleData(4, new string[] {"parcel", "box", "carton"}, 
				"NOXPOTBACRLRAEC.", 
				"may mean the same thing as a _", 
				"package"
			),
			new SLPuzzleData(4, new string[] {"fend", "find", "fond", "fund"}, 
				"NUFDDFONEDINNFDF", 
				"the difference between them is the _ letter", 
				"second"
			),
			new SLPuzzleData(4, new string[] {"aim", "blame", "defame"}, 
				"AIM.LDEFBAAEMEM.", 
				"_ would be another", 
				"claim"
			),
			new SLPuzzleData(4, new string[] {"food", "water", "shelter"}, 
				"AWHSTFREOELRODET", 
				"and _", 
				"clothing"
			),
			new SLPuzzleData(4, new string[] {"sensitive", "dry", "oily"}, 
				"IOSELYYNEIRSVDTI", 
				"and _ would be another type", 
				"normal"
			),
			new SLPuzzleData(4, new string[] {"ball", "brow", "lash", "lid"}, 
				"WLAB.OSADHRLLIBL", 
				"can all be compounded with _", 
				"eye"
			),
			new SLPuzzleData(4, new string[] {"spoon", "fork", "knife"}, 
				".OOSNOPFFRIEKNK.", 
				"are _ for eating", 
				"utensils"
			),
			new SLPuzzleData(4, new string[] {"award", "prize", "spoils"}, 
				"ILPASOWSDAIZRPRE", 
				"other words for _", 
				"trophy"
			),
			new SLPuzzleData(4, new string[] {"possible", "probable"}, 
				"LEABBIOBSRLPPSOE", 
				"also means it's in the _", 
				"cards"
			),
			new SLPuzzleData(4, new string[] {"lottery", "shuffle"}, 
				"YRE.ELOLTTF.SHUF", 
				"can both be associated with the concept of being _", 
				"random"
			),
			new SLPuzzleData(4, new string[] {"elder", "black", "straw"}, 
				"WDKCLAEAERRLTSB.", 
				"can each be compounded with _", 
				"berry"
			),
			new SLPuzzleData(4, new string[] {"tweet", "follow", "share"}, 
				"FSHAOLERLOETWWTE", 
				"something else you might do in social media is _", 
				"like"
			),
			new SLPuzzleData(4, new string[] {"uppercut", "cross"}, 
				"RPSUECPSUTO..CR.", 
				"jab,another kind is called a _", 
				"hook"
			),
			new SLPuzzleData(4, new string[] {"yours", "his", "mine", "hers"}, 
				"EHIERHNSOSSIYURM", 
				"are _ pronouns", 
				"possessive"
			),
			new SLPuzzleData(4, new string[] {"earth", "water", "fire"}, 
				"..REERTFEAIAHTRW", 
				"and _", 
				"air"
			),
			new SLPuzzleData(4, new string[] {"asia", "africa", "europe"}, 
				"ARIAFAECISOPARUE", 
				"are _", 
				"continents"
			),
			new SLPuzzleData(4, new string[] {"pacific", "atlantic"}, 
				"IIPAFCC.TLAIANTC", 
				"another one would be _", 
				"indian"
			),
			new SLPuzzleData(4, new string[] {"solid", "liquid", "gas"},
				"GAILLSDOIQIS.UD.", 
				"and the fairly new addition would be _", 
				"plasma"
			),
		},
		//  LEVEL 12
		{
			new SLPuzzleData(5, new string[] {"ocean", "sea", "river", "lake", "creek", "bay"}, 
				"RVEAEIENRCREKEOBCKLAYAASE", 
				"are _ of water", 
				"bodies"
			),
			new SLPuzzleData(5, new string[] {"phantom", "ghost", "spirit", "specter"}, 
				"TIETSRPCPESIGARTHMHNSOOTP", 
				"also known as _", 
				"wraith"
			),
			new SLPuzzleData(5, new string[] {"color", "valor", "honor", "rumor", "vigor"}, 
				"AVRNOLOOROROHLCRUGOVMORIR", 
				"would all be spelt differently if you were _", 
				"british"
			),
			new SLPuzzleData(5, new string[] {"outdated", "obsolete", "outmoded"}, 
				"TUTUOADOM.DTDEOETBLDEOESO", 
				"also known as _", 
				"archaic"
			),
			new SLPuzzleData(5, new string[] {"allot", "allow", "alloy", "allay", "alley"}, 
				"OAATOYLLLLWLALLOLALEYALAY", 
				"_ words begin with this", 
				"all"
			),
			new SLPuzzleData(5, new string[] {"heel", "leather", "laces", "sole", "horse"}, 
				"LEHLROLTEESAEALECRSESOHEH", 
				"can all be associated with _", 
				"shoes"
			),
			new SLPuzzleData(5, new string[] {"dead", "ghost", "haunting", "restless"}, 
				"RESSEGDSTLHNAHAGOIEUSTDTN", 
				"makes me think of a _", 
				"poltergeist"
			),
			new SLPuzzleData(5, new string[] {"miserable", "downcast", "blue", "sad"}, 
				".CWODADNELSSABUETAISLBREM", 
				"also means feeling 'down in the _'", 
				"dumps"
			),
			new SLPuzzleData(5, new string[] {"rind", "pulp", "juice", "fruit", "color"}, 
				"LU.NIRPPRDOFRJIOLUUTCICE.", 
				"can all be associated with _", 
				"orange"
			),
			new SLPuzzleData(5, new string[] {"scholarly", "educated", "learned"}, 
				"SCHODEDLREULANLECEYRDTAA.", 
				"also known as _", 
				"erudite"
			),
			new SLPuzzleData(5, new string[] {"facebook", "youtube", "instagram"}, 
				"MARKO.TGOYFSABONABEUIECUT", 
				"_ is another one", 
				"twitter"
			),
			new SLPuzzleData(5, new string[] {"chair", "bear", "square", "blare", "flair"}, 
				"CFBQULHSLAIAARARIAERBERRE", 
				"rhyme with _", 
				"there"
			),
			new SLPuzzleData(5, new string[] {"bat", "super", "spider", "iron", "aqua", "ant"}, 
				"REDRNERIIOPSTPAUATSUBNAAQ", 
				"all fictionally go with _", 
				"man"
			),
			new SLPuzzleData(5, new string[] {"duplex", "bicycle", "bigamy", "diode"}, 
				"YMEGBIDALIOPLXCDUIEYDEBC.", 
				"for each there are _", 
				"two"
			),
			new SLPuzzleData(5, new string[] {"surpass", "eclipse", "exceed", "beat"}, 
				"BEESPCEEDIXAPLCERTAE.SUSS", 
				"all mean to _", 
				"outdo"
			),
			new SLPuzzleData(5, new string[] {"tuxedo", "jacket", "blazer", "jerkin"}, 
				"DOXR.AEEUTLZKETBCRKIJEAJN", 
				"types of _", 
				"coats"
			),
			new SLPuzzleData(5, new string[] {"avenue", "street", "road", "drive", "way"}, 
				"ENRTSVEUEDATEOA.DWVRYARIE", 
				"or _", 
				"boulevard"
			),
			new SLPuzzleData(5, new string[] {"cassette", "tape", "vinyl", "record"}, 
				"AE.DCTPRCALNOESYEISR.VTTE", 
				"old school container of pre-recorded _ material ", 
				"audio"
			),
			new SLPuzzleData(5, new string[] {"junk", "address", "post", "stamp", "man"}, 
				"MTS.SAPMSENAJRPNUDSO.KDAT", 
				"can all be associated with _", 
				"mail"
			),
			new SLPuzzleData(5, new string[] {"semillon", "moscato", "riesling"}, 
				"GILEINONSRLLCATOSISOMME..", 
				"are _", 
				"white"
			),
		},

		//  LEVEL 13
		{
			new SLPuzzleData(5, new string[] {"chest", "dough", "butter", "hazel", "pea"}, 
				"EDOAELZUUPRATGBETHEH.CHTS", 
				"all become something else when compounded with _", 
				"nut"
			),
			new SLPuzzleData(5, new string[] {"barrel", "trigger", "muzzle", "bullet"}, 
				"LZTUMBEZRGLARIGLUTREBELER", 
				"makes me think of a _", 
				"gun"
			),
			new SLPuzzleData(5, new string[] {"never", "always", "seldom", "usually"}, 
				"UY.RELSAMVULLEOAWANDSYSEL", 
				"are all about _", 
				"frequency"
			),
			new SLPuzzleData(5, new string[] {"salt", "pepper", "mustard", "ketchup"}, 
				"KEPPSTPEEACMURLUHDST.PRAT", 
				"are some popular _", 
				"condiments"
			),
			new SLPuzzleData(5, new string[] {"birds", "clouds", "sun", "moon", "stars"}, 
				"COMATOLRUSNSODINSSBR.USD.", 
				"things you may see when you look at the _", 
				"sky"
			),
			new SLPuzzleData(5, new string[] {"rock", "spin", "sway", "gyrate", "twirl"}, 
				".ATS.RYWEYGCKASOITPIRWRLN", 
				"makes me want to _", 
				"dance"
			),
			new SLPuzzleData(5, new string[] {"delete", "shift", "enter", "control"}, 
				"ELTEENOELDTERSH.RTIF.CONT", 
				"are some buttons found on a _", 
				"keyboard"
			),
			new SLPuzzleData(5, new string[] {"automatic", "pistol", "revolver"}, 
				"STLTAIROMIPEOUCV.TVA.OLER", 
				"each is a _", 
				"firearm"
			),
			new SLPuzzleData(5, new string[] {"slay", "sleigh", "wait", "weight", "threw"}, 
				"TIAWWGIEREHHLSHTWGATEILSY", 
				"_ is the missing pair", 
				"through"
			),
			new SLPuzzleData(5, new string[] {"image", "renown", "standing", "fame"}, 
				"REN.NEGMOWEIASIAMTDNFAN.G", 
				"are also known as _", 
				"reputation"
			),
			new SLPuzzleData(5, new string[] {"elevator", "escalator", "stairway"}, 
				"RIAELWETVEASSATYLACOATORR", 
				"can be used to get to another _", 
				"floor"
			),
			new SLPuzzleData(5, new string[] {"glacier", "freeze", "frost", "snow", "ice"}, 
				"REISNEZACOEFLGWERRESFICOT", 
				"all make me feel _", 
				"cold"
			),
			new SLPuzzleData(5, new string[] {"reverse", "brake", "neutral", "park"}, 
				"ARKE.BPKRVRAESERULERTAEN.", 
				"can all be associated with _", 
				"driving"
			),
			new SLPuzzleData(5, new string[] {"endure", "suffer", "bear", "stand", "take"}, 
				"REAKEERTSSUFFUTEDREABANDN", 
				"all mean _", 
				"tolerate"
			),
			new SLPuzzleData(5, new string[] {"poison", "ivy", "seven", "year", "scratch"}, 
				"ESNOPSVESIRCRAOAVITNEYYCH", 
				"makes me think of an _", 
				"itch"
			),
			new SLPuzzleData(5, new string[] {"close", "cast", "shadow", "sight", "taste"}, 
				"CSDAHAOTSSTWLTAHCOETGISSE", 
				"can all be compounded with _", 
				"fore"
			),
			new SLPuzzleData(5, new string[] {"register", "log", "document", "report"}, 
				"EPODCIRROUGSTLMETOENRGERT", 
				"all mean to _", 
				"record"
			),
			new SLPuzzleData(5, new string[] {"march", "charm", "siren", "rinse", "waits"}, 
				"SMAHCIRERCWINNHRASARITSEM", 
				"_ is the missing pair", 
				"waist"
			),
			new SLPuzzleData(5, new string[] {"firm", "steady", "secure", "reliable"}, 
				"ERSTALIAED.ELBYSCRIFEMURE", 
				"to hear this of something makes me believe it is _", 
				"stable"
			),
			new SLPuzzleData(5, new string[] {"manhattan", "martini", "margarita"}, 
				"HNANAMAAMTARTTITIMRRINAAG", 
				"_ would be another one", 
				"mojito"
			),
		},

		//  LEVEL 14
		{
			new SLPuzzleData(5, new string[] {"handshake", "bow", "hug", "salute", "wave"}, 
				"WVSALAEBUHEGTOAKUENWHAHSD", 
				"are actions that _", 
				"greet"
			),
			new SLPuzzleData(5, new string[] {"snore", "snooze", "wake", "dream", "nap"}, 
				"AW.PMKEANAORERE.NDOZSSNEO", 
				"are all associated with _", 
				"sleep"
			),
			new SLPuzzleData(5, new string[] {"cosmetic", "plastic", "brain", "heart"}, 
				"PLTBRCRASAIATINTIEHOCEMSC", 
				"can all be associated with a _", 
				"surgeon"
			),
			new SLPuzzleData(5, new string[] {"polyester", "cotton", "nylon", "wool"}, 
				".OLERWOEOTPYNSLOLTYNCONTO", 
				"are kinds of _", 
				"textile"
			),
			new SLPuzzleData(5, new string[] {"door", "chore", "four", "more", "floor", "ore"}, 
				"EORMFREHOOEOOCURLOORFRODR", 
				"rhyme with _", 
				"rigor"
			),
			new SLPuzzleData(5, new string[] {"land", "world", "planet", "soil", "ground"}, 
				"ROWNADLDOLETNURNDLGSALPIO", 
				"makes me think of _", 
				"earth"
			),
			new SLPuzzleData(5, new string[] {"pill", "drug", "capsule", "tablet", "shot"}, 
				"GUELUTORDSLEHPALTLSCIPBAT", 
				"time to take your _", 
				"medicine"
			),
			new SLPuzzleData(5, new string[] {"noon", "midnight", "apostles", "dozen"}, 
				"MAPOTINELSDNZESGIOONHTDON", 
				"makes me arrive at _", 
				"twelve"
			),
			new SLPuzzleData(5, new string[] {"high", "reign", "gnash", "align", "though"}, 
				"GHOHTIHGULREHAIIGAGHNNGSN", 
				"another example might be _", 
				"champagne"
			),
			new SLPuzzleData(5, new string[] {"trunk", "branch", "twig", "root", "crown"}, 
				"RBN.HTAGCTRICROUWKOOTNNWR", 
				"makes me think of a _", 
				"tree"
			),
			new SLPuzzleData(5, new string[] {"add", "divide", "multiply", "subtract"}, 
				"DIYLPIVCAIDARTTETDLMBUSDU", 
				"makes me think of _", 
				"math"
			),
			new SLPuzzleData(5, new string[] {"place", "thing", "where", "time", "way", "one"}, 
				"CEYTGAAPHNWLWIOEHENTREMIE", 
				"can all be compounded with _", 
				"any"
			),
			new SLPuzzleData(5, new string[] {"jumping", "jacks", "squats", "lunges"}, 
				"JAATSQUCKSSUJESMNGULIPGN.", 
				"are _", 
				"exercises"
			),
			new SLPuzzleData(5, new string[] {"azure", "sapphire", "indigo", "cobalt"}, 
				"REPPSIHATAOBZLROCAUEGIDNI", 
				"makes me see _", 
				"blue"
			),
			new SLPuzzleData(5, new string[] {"bathe", "shower", "soak", "wash", "dip", "wet"}, 
				"KPSHEHAIHOSDOTWATASEWEWBR", 
				"makes me think of _", 
				"water"
			),
			new SLPuzzleData(5, new string[] {"gallon", "liter", "pint", "quart", "ounce"}, 
				"LLNREGAOTIPTOULRINTNAUQCE", 
				"makes me think of _", 
				"volume"
			),
			new SLPuzzleData(5, new string[] {"priest", "pastor", "minister", "vicar"}, 
				"OSRESTRATIVIRPNEICPITSRAM", 
				"makes me think of a _", 
				"church"
			),
			new SLPuzzleData(5, new string[] {"small", "tall", "crawl", "awl", "haul", "maul"}, 
				"LUCMWTRAALLAALAHLWMLAULLS", 
				"rhyme with _", 
				"shawl"
			),
			new SLPuzzleData(5, new string[] {"warming", "break", "throb", "felt", "ache"}, 
				"KTLEBABROFGERMRHNIHAECATW", 
				"can be compounded with _", 
				"heart"
			),
			new SLPuzzleData(5, new string[] {"graduate", "high", "spirit", "bus", "play"}, 
				"IHRISGITUPHETSBPAYDALAURG", 
				"can all be associated with a _", 
				"school"
			),
		},

		//  LEVEL 15
		{
			new SLPuzzleData(5, new string[] {"bomb", "nut", "clam", "egg", "sea", "turtle"}, 
				"TELTUAUCTRENL..SAEGBMBMOG", 
				"can each be compounded with _", 
				"shell"
			),
			new SLPuzzleData(5, new string[] {"tree", "craft", "grain", "chuck", "cutter"}, 
				"CCCNKRHUCIATUAGTFRRETETRE", 
				"can all be associated with _", 
				"wood"
			),
			new SLPuzzleData(5, new string[] {"blood", "boat", "like", "time", "span", "line"}, 
				"NBEOBLAPMALOSITKIONTELIDE", 
				"can all be compounded with _", 
				"life"
			),
			new SLPuzzleData(5, new string[] {"profile", "picture", "photo", "avatar"}, 
				"TAVAAOORTRHPCOEPITFLPERUI", 
				"in social media, these are images associated with your _", 
				"account"
			),
			new SLPuzzleData(5, new string[] {"stone", "fire", "dry", "white", "pay", "brick"}, 
				"YSTONRKCTEDEEIIRBRHPFIWYA", 
				"can all be compounded with _", 
				"wall"
			),
			new SLPuzzleData(5, new string[] {"one", "two", "three", "four", "five", "seven"}, 
				"UOFOTRSNFHEETIREVWVEN.EOE", 
				"we skipped this", 
				"six"
			),
			new SLPuzzleData(5, new string[] {"sweet", "sour", "salty", "bitter", "umami"}, 
				"SWMUYETAMTETIILTUEBAROSRS", 
				"are one known set of _", 
				"tastes"
			),
			new SLPuzzleData(5, new string[] {"mortgage", "advance", "credit", "loan"}, 
				"ARVGEODTAAMANGNCODCTLREIE", 
				"can all be associated with _", 
				"money"
			),
			new SLPuzzleData(5, new string[] {"dove", "love", "live", "life", "lift", "gift"}, 
				"EDOVEFGFTTLIIIFLOILLEVVE.", 
				"_ one letter and you make another word", 
				"change"
			),
			new SLPuzzleData(5, new string[] {"carbon", "fake", "ape", "pirate", "parrot"}, 
				"AETARCREPIBKAEPORAOPNFRAT", 
				"all mean _", 
				"copy"
			),
			new SLPuzzleData(5, new string[] {"chorus", "refrain", "verse", "bridge"}, 
				"SUNERRIVESORADIFH.GRCEREB", 
				"are parts of a _", 
				"song"
			),
			new SLPuzzleData(5, new string[] {"heart", "core", "essence", "center", "nub"}, 
				"EHESERESACNORENCCTTUERENB", 
				"are other words for _", 
				"crux"
			),
			new SLPuzzleData(5, new string[] {"hurt", "read", "upset", "slit", "shed", "quit"}, 
				"SEDTUHITHRQELDTURASEITUPS", 
				"are words spelt the same way in their past _", 
				"tense"
			),
			new SLPuzzleData(5, new string[] {"knight", "bishop", "pawn", "king", "queen"}, 
				"NIGINPGKHKSAWNTIHUPEBQOEN", 
				"are pieces in a game of _", 
				"chess"
			),
			new SLPuzzleData(5, new string[] {"almond", "coconut", "rice", "hemp", "soy"}, 
				".ECIRHEMYSDPACONLOUNMOCOT", 
				"alternatives to _ milk", 
				"dairy"
			),
			new SLPuzzleData(5, new string[] {"hazel", "maple", "apple", "birch", "beech"}, 
				"HZEBEALEEMPHCLAPELPIAHCRB", 
				"are kinds of _", 
				"trees"
			),
			new SLPuzzleData(5, new string[] {"scarlet", "cherry", "ruby", "crimson"}, 
				"RYSC.REHCATELRYSNRRBOMIUC", 
				"makes me see _", 
				"red"
			),
			new SLPuzzleData(5, new string[] {"wreck", "yard", "shape", "man", "mate", "load"}, 
				"YARTMKHEDACASLMPEOADEWRAN", 
				"can each be compounded with _", 
				"ship"
			),
			new SLPuzzleData(5, new string[] {"knife", "blade", "razor", "sword", "saber"}, 
				"AERKESBNDBSWIALORAFORDEZR", 
				"are all known to be _", 
				"sharp"
			),
			new SLPuzzleData(5, new string[] {"company", "firm", "industry", "buyout"}, 
				"TONYYUAYURPOCBTMIUSIFRMDN", 
				"sounds like a _", 
				"business"
			),
		},

		//  LEVEL 16
		{
			new SLPuzzleData(5, new string[] {"hammer", "wrench", "saw", "drill", "knife"}, 
				"HAWSRRDMAEIEIMKLFENCLRWNH", 
				"another item you can add to the list is _", 
				"pliers"
			),
			new SLPuzzleData(5, new string[] {"dodge", "duck", "escape", "evade", "flee"}, 
				"DVEKEAUCFGDEDLDESPOE.ECAE", 
				"all mean to _", 
				"avoid"
			),
			new SLPuzzleData(5, new string[] {"living", "room", "couch", "potato", "show"}, 
				"IVIMCNOOLOGRCUSAOHPHTTOOW", 
				"can be associated with the _", 
				"television"
			),
			new SLPuzzleData(5, new string[] {"cough", "colds", "flu", "fever", "nausea"}, 
				"FLGUSUHCODEROLCFVEANEAUS.", 
				"feeling _", 
				"sick"
			),
			new SLPuzzleData(5, new string[] {"same", "equal", "similar", "alike", "twin"}, 
				"LASEMUREANAQAITLILWESIMIK", 
				"to say this of two objects means the two are _", 
				"identical"
			),
			new SLPuzzleData(5, new string[] {"peek", "keep", "strap", "parts", "reviled"}, 
				"EKEAPKEPERRVPLTERISESTAPD", 
				"_ is the missing pair", 
				"deliver"
			),
			new SLPuzzleData(5, new string[] {"acute", "obtuse", "isosceles", "right"}, 
				"ETELOUCSEBSCATTORHGUSIISE", 
				"scalene or _", 
				"equilateral"
			),
			new SLPuzzleData(5, new string[] {"ensign", "admiral", "captain", "fleet"}, 
				"IRALNMPTCIDTAANEAENGELFIS", 
				"makes me think of the _", 
				"navy"
			),
			new SLPuzzleData(5, new string[] {"triangle", "oval", "diamond", "circle"}, 
				"RTAGLIIINERCADOCEVMNLLAOD", 
				"are examples of _", 
				"shapes"
			),
			new SLPuzzleData(5, new string[] {"pungent", "milk", "curd", "wine", "burger"}, 
				"KLIUPDMNUBRTEGRUCNWGENIRE", 
				"makes me think of _", 
				"cheese"
			),
			new SLPuzzleData(5, new string[] {"chews", "choose", "news", "fuse", "lose"}, 
				"..SOECWOSSEHFUWEHOESCSNLE", 
				"rhyme with _", 
				"muse"
			),
			new SLPuzzleData(5, new string[] {"watchful", "attentive", "careful"}, 
				"LL.FEUFUHVCREICAAETTTTNAW", 
				"also known as _", 
				"vigilant"
			),
			new SLPuzzleData(5, new string[] {"bacon", "lettuce", "tomato", "bread"}, 
				"CBNTMAOAAOBEDOTRLECU..ETT", 
				"together make a _", 
				"sandwich"
			),
			new SLPuzzleData(5, new string[] {"apple", "banana", "cherry", "date", "fig"}, 
				"CHTGEEEALI.RDFPAARBPNNAYA", 
				"we missed _", 
				"elderberry"
			),
			new SLPuzzleData(5, new string[] {"loan", "groan", "grown", "phone", "clone"}, 
				"OCNNNRWLAAGOEOONNOLR.EHPG", 
				"rhyme with _", 
				"sewn"
			),
			new SLPuzzleData(5, new string[] {"bridge", "hearts", "solitaire", "gin"}, 
				"BRAIRITIRELSDTAOGSIE.EGNH", 
				"games played with _", 
				"cards"
			),
			new SLPuzzleData(5, new string[] {"nose", "mouth", "eyes", "cheeks", "chin"}, 
				".UOMITKSNHEH.CSEHESECNOYE", 
				"are parts of a human _", 
				"face"
			),
			new SLPuzzleData(5, new string[] {"radar", "laser", "scuba", "sonar", "taser"}, 
				"LSENSATAROADRRASAACBRERSU", 
				"words that used to be _", 
				"acronyms"
			),
			new SLPuzzleData(5, new string[] {"knock", "know", "knead", "kneel", "knight"}, 
				"INKELGTKCENHOKNOKANKWDENK", 
				"_ is one more", 
				"knave"
			),
			new SLPuzzleData(5, new string[] {"siamese", "persian", "tiffany", "rex"}, 
				"NASEASIEFNRMEFYEARXIPSI.T", 
				"are _ breeds", 
				"cats"
			),
		},
		//  LEVEL 17
		{
			new SLPuzzleData(5, new string[] {"mom", "pop", "dad", "bob", "wow", "yay", "did", "nun"}, 
				"MMDAYODYA.NBIDDOUOWPBWNOP", 
				"are examples of simple _", 
				"palindromes"
			),
			new SLPuzzleData(5, new string[] {"consume", "guzzle", "swallow", "gorge"}, 
				"EOLEMWLLSUEAZUNGWZOGSROGC", 
				"same as _", 
				"devour"
			),
			new SLPuzzleData(5, new string[] {"load", "duty", "weight", "cross", "yoke"}, 
				"ETHGCKYWIR.OEOSYUDAS.TDOL", 
				"mean the same thing as _", 
				"burden"
			),
			new SLPuzzleData(5, new string[] {"police", "vermin", "people", "cattle"}, 
				"ELPNPICOEIACOMEETRPLLT.EV", 
				"are meant to be used as _", 
				"plurals"
			),
			new SLPuzzleData(5, new string[] {"brisket", "flank", "loin", "rib", "fillet"}, 
				"IBRETLFAIKLFLNSEINLKTRBIO", 
				"these are cuts you ask from a _", 
				"butcher"
			),
			new SLPuzzleData(5, new string[] {"dealer", "pot", "raise", "call", "check"}, 
				"R.DL.ATAELIOECAKSPCLCEHER", 
				"makes me think of _", 
				"gambling"
			),
			new SLPuzzleData(5, new string[] {"silk", "tape", "earth", "book", "flat", "ring"}, 
				"IHTOORNKRBGEALIAPKFSETTAL", 
				"can each be compounded with _", 
				"worm"
			),
			new SLPuzzleData(5, new string[] {"lessen", "decline", "wane", "diminish"}, 
				"EECANDNWLEDSIELEISHSNMINI", 
				"are other words for _", 
				"flag"
			),
			new SLPuzzleData(5, new string[] {"tangerine", "lemon", "orange", "lime"}, 
				"EMEL.LMONEIONRNRGEAIANGET", 
				"are some _ fruits", 
				"citrus"
			),
			new SLPuzzleData(5, new string[] {"island", "debris", "aisle", "viscount"}, 
				"DENTADUBLINOERSCALSISIVIS", 
				"the ’s’ is _", 
				"silent"
			),
			new SLPuzzleData(5, new string[] {"fathom", "decipher", "crack", "answer"}, 
				"ANSCKREWCAERORFHMCHAPIDET", 
				"you can consider this puzzle _", 
				"solved"
			),
			new SLPuzzleData(5, new string[] {"carrot", "yam", "beet", "turnip", "potato"}, 
				"UTPOATRTYMOANBEAIRETCRPOT", 
				"are examples of _ crops", 
				"root"
			),
			new SLPuzzleData(5, new string[] {"noun", "adjective", "pronoun", "verb"}, 
				".PRBRNOEVENUNVIOUOJTNADCE", 
				"another part might be an _", 
				"article"
			),
			new SLPuzzleData(5, new string[] {"plaid", "striped", "dotted", "solid"}, 
				"EDLDSPIOOTIRDTEPTI.DSLAD.", 
				"are _", 
				"patterns"
			),
			new SLPuzzleData(5, new string[] {"level", "status", "grade", "place", "tier"}, 
				"ERATSITELUSTVEEPECDALLARG", 
				"are other words for _", 
				"echelon"
			),
			new SLPuzzleData(5, new string[] {"dough", "know", "glow", "sew", "though", "ago"}, 
				"OLGGHWGOOUTHANDGOKOWHUWSE", 
				"another example might be _", 
				"toe"
			),
			new SLPuzzleData(5, new string[] {"quest", "pressed", "west", "nest", "chest"}, 
				"ERPCWSESEHSTDTEESTSSQUTNE", 
				"_ is another one", 
				"guest"
			),
			new SLPuzzleData(5, new string[] {"spring", "summer", "autumn", "winter"}, 
				"ASNR.URPMEITUTNGNMISREWMU", 
				"are known as at the four _", 
				"seasons"
			),
			new SLPuzzleData(5, new string[] {"save", "deposit", "withdraw", "credit"}, 
				"EVTICASDDRWTWEEIAHPTRDOSI", 
				"things associated with a _", 
				"bank"
			),
			new SLPuzzleData(5, new string[] {"breakfast", "lunch", "dinner", "snack"}, 
				"KCANBDHNSRICTUERNLSAENAFK", 
				"times to _", 
				"eat"
			),
		},

		//  LEVEL 18
		{
			new SLPuzzleData(5, new string[] {"skirt", "brief", "sock", "pants", "shorts"}, 
				"TSOHPSRTSAKSCNSIFKOBTREIR", 
				"are pieces of _ that also mean something else", 
				"clothing"
			),
			new SLPuzzleData(5, new string[] {"seat", "belt", "tray", "table", "stowage"}, 
				"SOAGETWY.TSTBARELAELEATTB", 
				"makes me think of being inside an _", 
				"airplane"
			),
			new SLPuzzleData(5, new string[] {"bunt", "mound", "pitch", "steal", "strike"}, 
				"SDKEMTINPOBRSUIULTHTTNAEC", 
				"makes me think of _", 
				"baseball"
			),
			new SLPuzzleData(5, new string[] {"blood", "immortal", "bite", "sunlight"}, 
				"BLIMSOROMUTOINBDAGLITHLET", 
				"makes me think of a _", 
				"vampire"
			),
			new SLPuzzleData(5, new string[] {"raw", "craw", "crawl", "scrawl", "scrawly"}, 
				"WARCYLWWLSLARAWRWASACRCCR", 
				"_ one letter and you spell another word", 
				"add"
			),
			new SLPuzzleData(5, new string[] {"wrist", "whole", "wrong", "answer", "two"}, 
				"WOGNOWTOERAH.LWWNRWSSERIT", 
				"another example might be _", 
				"sword"
			),
			new SLPuzzleData(5, new string[] {"grind", "ground", "hear", "heard", "leave"}, 
				"GRHNDDAIERERGRALHEODEAVUN", 
				"_ is the missing pair", 
				"left"
			),
			new SLPuzzleData(5, new string[] {"refer", "madam", "civic", "kayak", "rotor"}, 
				"OMARARTODMFEIVCECRIKRKAYA", 
				"reads the same written _", 
				"backward"
			),
			new SLPuzzleData(5, new string[] {"plank", "eyepatch", "treasure", "map"}, 
				"CHSRTTUPAEALREPYPANAEE.MK", 
				"together can be associated with a _", 
				"pirate"
			),
			new SLPuzzleData(5, new string[] {"physics", "chemistry", "biology"}, 
				"YR.EHTOIMCLSIB.YOHPSGYSIC", 
				"fields of _", 
				"science"
			),
			new SLPuzzleData(5, new string[] {"crate", "react", "trace", "cater", "carte"}, 
				"TERTCAEERACCTEEARAATCRTCR", 
				"all use the same _ letters", 
				"five"
			),
			new SLPuzzleData(5, new string[] {"array", "number", "army", "ants", "chorus"}, 
				"RENUCAUBMHSRROAMSRNAYATRY", 
				"_ is the missing pair", 
				"singers"
			),
			new SLPuzzleData(5, new string[] {"standing", "status", "rating", "level"}, 
				"GRTIGNSAANIDTSTNATEULEVLS", 
				"are other words for _", 
				"grade"
			),
			new SLPuzzleData(5, new string[] {"crown", "throne", "scepter", "royalty"}, 
				"OWCTPRSNEECAYHRTLROTYENOR", 
				"makes me think of a _", 
				"monarch"
			),
			new SLPuzzleData(5, new string[] {"audible", "audience", "audition"}, 
				"NCUA.EDEIDIDATUIBUIAELNO.", 
				"are all connected to _", 
				"sound"
			),
			new SLPuzzleData(5, new string[] {"acred", "arced", "cadre", "raced", "cedar"}, 
				"RDERAADEDCACEDRRCEEARACDC", 
				"another word that can be formed using the same letters is _", 
				"cared"
			),
			new SLPuzzleData(5, new string[] {"camp", "cease", "bon", "wild", "cross", "back"}, 
				"ECAABASMCWESPKICBSLCONORD", 
				"can each be compounded with _", 
				"fire"
			),
			new SLPuzzleData(5, new string[] {"school", "homework", "lesson", "test"}, 
				".RLEHOKMOSWEETSSCSLOHOOTN", 
				"makes me think of a _", 
				"teacher"
			),
			new SLPuzzleData(5, new string[] {"treat", "diagnose", "triage", "healer"}, 
				"TSHEREROEAIEGNLTAGTDREAAI", 
				"makes me think of a _", 
				"doctor"
			),
			new SLPuzzleData(5, new string[] {"fight", "fought", "freeze", "froze", "dig"}, 
				"FITIDGEHGGZHTUFEFFZOREORE", 
				"_ is the missing pair", 
				"dug"
			),
		},
		//  LEVEL 19
		{
			new SLPuzzleData(6, new string[] {"beaver", "kit", "cockroach", "nymph", "coyote", "pup", "swan"}, 
				"PHVPUPMERAYOYOCECONCTBETKOHISARCAKNW", 
				"_ is the missing pair", 
				"cygnet"
			),
			new SLPuzzleData(6, new string[] {"frown", "smile", "scowl", "smirk", "sneer", "grimace", "pout"}, 
				"RGLEISISCWLMMACONEESRWKINEOTMRPOURFS", 
				"are kinds of _", 
				"expressions"
			),
			new SLPuzzleData(6, new string[] {"blueprint", "aim", "roadmap", "design", "prepare", "seek"}, 
				"TDAOINNDMSRGIPEAEKERESPERBEUPAAPLRIM", 
				"are other words for a _", 
				"plan"
			),
			new SLPuzzleData(6, new string[] {"exercise", "practice", "rehearse", "train", "coach"}, 
				"ECIERNXRHSEIREETRASACCOPET.ARAICE.CH", 
				"all share a meaning with _", 
				"drill"
			),
			new SLPuzzleData(6, new string[] {"wedding", "cheese", "sponge", "birthday", "carrot", "tea"}, 
				"OTRACNSRDDIGOPDEIBNAYHWRGEAETETEHCES", 
				"can all be associated with _", 
				"cakes"
			),
			new SLPuzzleData(6, new string[] {"elephant", "cow", "mallard", "hen", "hornet", "queen", "fox"}, 
				"NERHQUHNOLEEETEMAECPWTLNHONORL.AFDXA", 
				"_ is the missing pair", 
				"vixen"
			),
			new SLPuzzleData(6, new string[] {"pavement", "highway", "avenue", "street", "sign", "block"}, 
				"YTSERTANETNMWGISEEHGELPVIVNBOAHAUEKC", 
				"can all be associated with _", 
				"road"
			),
			new SLPuzzleData(6, new string[] {"radiance", "heavy", "match", "ignite", "sunrise", "flash"}, 
				"RHCIAMEADTANSRSAECIHNULIVAESFGYHETIN", 
				"can all be associated with _", 
				"light"
			),
			new SLPuzzleData(6, new string[] {"whale", "seal", "porpoise", "dolphin", "walrus", "dugong"}, 
				"LDUGONASUSGWAEREAHWLPLESLPHOIODOINRP", 
				"are _ of the sea", 
				"mammals"
			),
			new SLPuzzleData(6, new string[] {"spiritual", "flight", "level", "flat", "ticket", "travel"}, 
				"VELITLETTHCALRGTUKAFAITEVLLIITELFRPS", 
				"can all be associated with _", 
				"plane"
			),
			new SLPuzzleData(6, new string[] {"club", "boat", "dog", "doll", "glass", "green", "pent", "play", "mad"}, 
				"LSSGYPLALBLADOBUOTNEPLADTEECADNGRGOM", 
				"can all be compounded with _", 
				"house"
			),
			new SLPuzzleData(6, new string[] {"fairy", "paste", "brush", "ache", "cavity", "dentist", "pick"}, 
				"CVTSSHCAIIRUAHYTTBEPDENPEAKCIYTSFAIR", 
				"can all be associated with _", 
				"tooth"
			),
			new SLPuzzleData(6, new string[] {"shoulder", "clutch", "man", "duffel", "hand", "tote", "money"}, 
				"SHULRENMOHDEANCTFLOTEOEFMUHYTULCANDD", 
				"can be associated with _", 
				"bags"
			),
			new SLPuzzleData(6, new string[] {"parent", "person", "spouse", "cousin", "sibling", "child"}, 
				"TCOUSINCHDSNEILPSNRSEOOIANUSBEPGILRP", 
				"are all gender _", 
				"neutral"
			),
			new SLPuzzleData(6, new string[] {"nephew", "father", "sister", "mother", "brother", "niece"}, 
				"BNOTHEIRENSREPEHSICRHTWTETOEAEHERMFR", 
				"these are my _", 
				"relatives"
			),
			new SLPuzzleData(6, new string[] {"bright", "light", "sprite", "kite", "bite", "fight", "slight"}, 
				"IGSPITFHLIREBSTEGTTITKBHHTIRLHEGIIGT", 
				"they _", 
				"rhyme"
			),
			new SLPuzzleData(6, new string[] {"stomach", "heart", "lungs", "liver", "kidneys", "brain"}, 
				".YLTVEESSIORNTRMGSDKAACNIIEBHUNARHL.", 
				"are _", 
				"organs"
			),
			new SLPuzzleData(6, new string[] {"bush", "baker", "hill", "green", "miller", "hunter", "bishop"}, 
				"GHRKABRSEMIRERULHENEEBLIUPTSILHNOHLB", 
				"_ nouns that are also proper nouns", 
				"common"
			),
			new SLPuzzleData(6, new string[] {"obsidian", "marble", "chalk", "flint", "granite", "coal"}, 
				"NIKLACTL.AOHFGRLNCNBOATIDASEREIIMALB", 
				"kinds of _", 
				"rocks"
			),
			new SLPuzzleData(6, new string[] {"diamond", "sapphire", "emerald", "ruby", "topaz", "amber"}, 
				"DEESPPLRMRAHAYERIABMREPZAUOOBMDIDNTA", 
				"are some _ stones", 
				"precious"
			),
		},

		//  LEVEL 20
		{
			new SLPuzzleData(6, new string[] {"pig", "pork", "cow", "beef", "sheep", "mutton", "deer", "venison"}, 
				"KOPBRDRIENEEWGPEOICOFNNSMTOESEUTVHEP", 
				"when they become _", 
				"meat"
			),
			new SLPuzzleData(6, new string[] {"silver", "gold", "platinum", "iron", "copper", "zinc", "lead"}, 
				"GOLLEDLAZDNAPTPISCOPIERICONULRRINMEV", 
				"are _", 
				"metals"
			),
			new SLPuzzleData(6, new string[] {"gluttony", "pride", "greed", "sloth", "lust", "envy", "wrath"}, 
				"RPDSOHIELLYTDEWUSVERRGTNAGUTYETHLTON", 
				"are known collectively as the seven _ sins", 
				"deadly"
			),
			new SLPuzzleData(6, new string[] {"itsy", "bitsy", "teenie", "weenie", "yellow", "polka", "dot"}, 
				"EAKLOTDINPE.OTIEYEIBTSINTEYLWEYSLOEW", 
				"it’s describing a _", 
				"bikini"
			),
			new SLPuzzleData(6, new string[] {"dumpster", "popsicle", "frisbee", "jacuzzi", "velcro"}, 
				"ISPEPFCLVOLRPSESICMTDBOREUEJIZREACUZ", 
				"these are actually trademarked _", 
				"products"
			),
			new SLPuzzleData(6, new string[] {"back", "forth", "rise", "fall", "give", "take", "high", "low", "slip"}, 
				"HILIABGORFSCSHWOEKLPFERHIAVTATLLIGEK", 
				"_ is the missing pair", 
				"slide"
			),
			new SLPuzzleData(6, new string[] {"mile", "meter", "yard", "foot", "parsec", "furlong", "fathom"}, 
				"TMDFUROEREYLOMTAROHFIPANTOLCGRAFMEES", 
				"are units of _", 
				"distance"
			),
			new SLPuzzleData(6, new string[] {"mountains", "hills", "plateaus", "plains", "valleys"}, 
				"S.SASYNSAUEEIVLLLTPALPLALUNINIMOHTAS", 
				"are types of _", 
				"landforms"
			),
			new SLPuzzleData(6, new string[] {"exodus", "wisdom", "numbers", "judges", "genesis", "job"}, 
				"DUJRB.GDSEUMEOSINGSSMWEJXDUNOBOEESIS", 
				"are books you can find in the old _", 
				"testament"
			),
			new SLPuzzleData(6, new string[] {"emerald", "olive", "avocado", "jade", "lime", "sage", "pine"}, 
				"SGEJAALACOVDIAENEEDMIREMOEOPAD.LIVEL", 
				"all evoke the color _", 
				"green"
			),
			new SLPuzzleData(6, new string[] {"flow", "wolf", "deaf", "fade", "ours", "sour", "pat", "tap", "earth"}, 
				"T.PPDEFATAAWRAFLOFEUSREADFOSURLOWHTO", 
				"_ is the missing pair", 
				"heart"
			),
			new SLPuzzleData(6, new string[] {"caution", "beware", "danger", "alert", "warning", "stop"}, 
				"ERNACBOGDAESNI.UWTRTTEAOLEARPGAWRNIN", 
				"makes me want to be _", 
				"careful"
			),
			new SLPuzzleData(6, new string[] {"ladle", "spatula", "whisk", "tongs", "grater", "peeler"}, 
				"ISKTARHLEEERWSDLEGPAEPSGLATRON.ALUT.", 
				"may be found along with a large wooden _", 
				"spoon"
			),
			new SLPuzzleData(6, new string[] {"jupiter", "mars", "mercury", "saturn", "uranus", "venus"}, 
				"URJUPTSAANIETUNUERUSSUSVRR.RCEAMNYRM", 
				"are names of Roman gods and also some of _", 
				"planets"
			),
			new SLPuzzleData(6, new string[] {"basket", "base", "foot", "tennis", "racket", "golf", "volley"}, 
				"TEABOVKSREELFATSYLLCEBATSOKNFOGINETO", 
				"can be associated with _", 
				"balls"
			),
			new SLPuzzleData(6, new string[] {"law", "habit", "promise", "record", "rules", "ice", "heart"}, 
				"SEMOBHHITIRAERTPRUARDI.L.WOECELACRSE", 
				"things you can _", 
				"break"
			),
			new SLPuzzleData(6, new string[] {"palm", "fist", "applause", "clap", "shake", "writing", "help"}, 
				"TSUACLESIALAPFSPPPAHAPLHLGKTERMNIEIW", 
				"can all be associated with _", 
				"hand"
			),
			new SLPuzzleData(6, new string[] {"chihuahua", "poodle", "pug", "beagle", "boxer", "pointer"}, 
				"GUEBELPAPODNGBPOITLEOOIEAAXHHRUHUERC", 
				"dog _", 
				"breeds"
			),
			new SLPuzzleData(6, new string[] {"disclaim", "exclaim", "proclaim", "maim", "acclaim"}, 
				"ISALMADICCCAMIMLMICLAICOXIALMREMA.P.", 
				"if you’ve got a sharp eye and a steady hand, then you can _", 
				"aim"
			),
			new SLPuzzleData(6, new string[] {"tiger", "lion", "leopard", "jaguar", "lynx", "puma", "ocelot"}, 
				"JGNCOLUALOEYARITLNLPTOIXEOUDRGAMPARE", 
				"are _ cats", 
				"large"
			),
		},
		//  LEVEL 21
		{
			new SLPuzzleData(6, new string[] {"bait", "hook", "line", "rod", "reel", "lure", "tackle", "sinker"}, 
				"AITLNSBHEKUIORKRERROOIELEDLNKAELE.CT", 
				"makes me think of _", 
				"fishing"
			),
			new SLPuzzleData(6, new string[] {"formula", "label", "pattern", "model", "cast", "mold", "tag"}, 
				"FBRLALEOAMUPLONETAMEDRTTMOLAST.DLCGA", 
				"are ways to see a person when we use a _", 
				"stereotype"
			),
			new SLPuzzleData(6, new string[] {"scales", "less", "stronger", "better", "like", "than", "same"}, 
				"ORSHABNTTNTEEGETELRERILSMSKELSSACASE", 
				"can all be associated with _", 
				"comparing"
			),
			new SLPuzzleData(6, new string[] {"vampire", "werewolf", "mummy", "zombie", "witch", "ghost"}, 
				"VZOYBIPATMMEIMLSOMRFOWUHEWHEMGITCREW", 
				"seen during _, sort of", 
				"halloween"
			),
			new SLPuzzleData(6, new string[] {"stalwart", "braggart", "apart", "rampart", "wart", "tart"}, 
				"ARTTAMAPLRRPTWAAAWTRATTARGBRRSAGTRAT", 
				"this puzzle ends things _fully", 
				"art"
			),
			new SLPuzzleData(6, new string[] {"carpool", "lane", "speed", "limit", "cruise", "control"}, 
				"CTRPOL.AIDEOECMLE.NOLIPCNARORSLTESIU", 
				"makes me think of the _", 
				"highway"
			),
			new SLPuzzleData(6, new string[] {"alpha", "bravo", "charlie", "delta", "echo", "golf", "hotel"}, 
				"GOLFLHEHTAOEOCLCBTARHER.LHAADAIEPLOV", 
				"we missed _", 
				"foxtrot"
			),
			new SLPuzzleData(6, new string[] {"geese", "lice", "cacti", "children", "these", "women", "feet"}, 
				"CLECWGIAIOEECTMEFSHCEENEITRHEELDENTS", 
				"are _", 
				"plurals"
			),
			new SLPuzzleData(6, new string[] {"cabbage", "lettuce", "spinach", "celery", "kale", "okra"}, 
				"LKRABCEOGABATEYRECKTSPELAUHEINELCCA.", 
				"eat your _", 
				"vegetables"
			),
			new SLPuzzleData(6, new string[] {"tulip", "carnation", "rose", "lily", "daisy", "daffodil"}, 
				"RTLIPROUODANSNIAACEYFTILDSFDLI.AIOLY", 
				"another kind of flower, that could also be a color, is _", 
				"violet"
			),
			new SLPuzzleData(6, new string[] {"alligator", "bear", "cat", "dog", "elephant", "goat", "horse"}, 
				"ALGCHRLOAASOIRAETEAGTEBTRTGLHNOODEPA", 
				"we missed _", 
				"frog"
			),
			new SLPuzzleData(6, new string[] {"hoop", "circle", "coil", "curl", "spiral", "ring", "knot", "turn"}, 
				"PCELCRSIOLKIRPINCTALOTOUHORLRGCURINN", 
				"share the same meaning as _", 
				"loop"
			),
			new SLPuzzleData(6, new string[] {"croissant", "white", "wheat", "french", "pita", "bagel"}, 
				"LG.B.NEWAFTAAHIPRSETTESEARIIHNCTOHWC", 
				"kinds of _", 
				"bread"
			),
			new SLPuzzleData(6, new string[] {"pencil", "marker", "ballpen", "chalk", "crayon", "quill"}, 
				"ONACCAEYNRHLNPEEKKCILPRRUILLBAQLL.AM", 
				"different instruments that can be used for _", 
				"writing"
			),
			new SLPuzzleData(6, new string[] {"chicken", "beef", "pork", "venison", "veal", "turkey", "duck"}, 
				"KENHCKVCIUUCEKRRTDEAKBOPYNLEENEVISOF", 
				"kinds of _", 
				"meat"
			),
			new SLPuzzleData(6, new string[] {"red", "orange", "yellow", "green", "blue", "indigo", "violet"}, 
				"REEILODYDLGOINROGWGALBRNENLUEETEEOIV", 
				"makes me think of a _", 
				"rainbow"
			),
			new SLPuzzleData(6, new string[] {"tragedy", "script", "costumes", "stage", "exit", "scene"}, 
				"TSCST.PRGATYITEEDRISNEEAXECTOGEMUSSC", 
				"it’s a _", 
				"play"
			),
			new SLPuzzleData(6, new string[] {"badger", "boar", "giraffe", "bull", "pigeon", "cock", "goose"}, 
				"NORGIPADEAOGBGLLBOEBUGEORORIFSCCKAFE", 
				"_ is the missing pair", 
				"gander"
			),
			new SLPuzzleData(6, new string[] {"robot", "android", "spaceship", "teleport", "phaser"}, 
				".REDNAIPRSTHHODRAPSIOPOTTEEARBELCSPO", 
				"makes me think about a possible _", 
				"future"
			),
			new SLPuzzleData(6, new string[] {"bracelet", "necklace", "earring", "anklet", "pendant"}, 
				"EETCNPCLKEENALEKLDACNTAERAANGTEBRRIN", 
				"types of _", 
				"jewelry"
			),
		},

		//  LEVEL 22
		{
			new SLPuzzleData(6, new string[] {"hot", "cold", "pain", "comfort", "smooth", "rough", "sad", "joy"}, 
				"OGHCOMURD.RFNJYAOTIAOHSCHOPTOOTOMSDL", 
				"can all be associated with _", 
				"feelings"
			),
			new SLPuzzleData(6, new string[] {"pigeon", "dove", "parrot", "cuckoo", "quail", "raven", "crow"}, 
				"UCPRILCIAVAUGKOTEQEEONOPWOVCARNORODR", 
				"all have _", 
				"feathers"
			),
			new SLPuzzleData(6, new string[] {"couple", "elope", "wed", "bride", "commit", "groom", "union"}, 
				"ROMROEGOIBLPWCDETEEOUPIM.DUNLMNOICOE", 
				"can all be associated with _", 
				"marriage"
			),
			new SLPuzzleData(6, new string[] {"macarena", "waltz", "tango", "salsa", "samba", "foxtrot"}, 
				"SABMASLSRATLTOATAZCARWX.AAGEOFTMNONA", 
				"are some ways one can _", 
				"dance"
			),
			new SLPuzzleData(6, new string[] {"canteen", "decanter", "flask", "gourd", "vial", "pitcher"}, 
				"ECADREDURNTLHROVKAECGFISCATTLAPINEEN", 
				"are objects that can contain _", 
				"liquid"
			),
			new SLPuzzleData(6, new string[] {"sun", "fire", "candle", "torch", "match", "lamp", "moon", "stars"}, 
				"ACMOOMTNRCANSODNHTPRULECMASSIHALTFER", 
				"in varying degrees, they can provide _", 
				"light"
			),
			new SLPuzzleData(6, new string[] {"fencing", "archery", "boxing", "judo", "rowing", "diving"}, 
				"GICNEFDNGIEHGIVNCRNWGRRYOIONUABXIJDO", 
				"are some events seen at the _ games", 
				"olympic"
			),
			new SLPuzzleData(6, new string[] {"token", "sign", "mark", "image", "icon", "brand", "badge", "logo"}, 
				"NGBEADKRIRGNATBSDOMIOAOGNOCKILEGAMEN", 
				"can each mean _", 
				"symbol"
			),
			new SLPuzzleData(6, new string[] {"salmon", "mackerel", "trout", "sardine", "tuna", "smelt"}, 
				"E.UMLTNTSOEAIMARNLDCETEURAKRTNSSALMO", 
				"smells _", 
				"fishy"
			),
			new SLPuzzleData(6, new string[] {"country", "blues", "rock", "folk", "jazz", "grunge", "techno"}, 
				"ROCHTYTECNRNNGEKOULUAZZOUBRJKCSEGLOF", 
				"makes me think of _", 
				"music"
			),
			new SLPuzzleData(6, new string[] {"value", "cherish", "fortune", "chest", "map", "pirate", "gem"}, 
				"HRILTVESEUASHEMECETCGNHFAPEMUORIPATR", 
				"can all be associated with _", 
				"treasure"
			),
			new SLPuzzleData(6, new string[] {"state", "grate", "bait", "trait", "skate", "straight", "mate"}, 
				"THGTESRTIARTTATABEIESATGATIARAMSKTET", 
				"rhyme with _", 
				"great"
			),
			new SLPuzzleData(6, new string[] {"reindeer", "sleigh", "gifts", "eggnog", "snow", "holiday"}, 
				"HIEGGENGIROGDWOELNERNYASEOSDSTHLIGIF", 
				"makes me think of _", 
				"christmas"
			),
			new SLPuzzleData(6, new string[] {"taciturn", "nocturn", "overturn", "return", "saturn"}, 
				"NSUNRUURATTTRTRVAINNEOEC.URROCRNTUTN", 
				"please _ a blind eye to how these are not related", 
				"turn"
			),
			new SLPuzzleData(6, new string[] {"hardware", "foolhardy", "shards", "harden", "orchard"}, 
				"DRHAOFAACLRORHHRODDEHERYNASAADRDWHSR", 
				"this puzzle wasn’t so _", 
				"hard"
			),
			new SLPuzzleData(6, new string[] {"joy", "fear", "sadness", "anger", "disgust", "surprise"}, 
				"JO.SEDYRPSANIERRUSRSGAFSENTESI.ASUGD", 
				"are _", 
				"emotions"
			),
			new SLPuzzleData(6, new string[] {"lady", "bug", "house", "fly", "rattle", "snake", "earth", "worm"}, 
				"MYELT.RDLTYHOAAEOLWRSAFUHTRNSEBUGAKE", 
				"paired with an _", 
				"animal"
			),
			new SLPuzzleData(6, new string[] {"turtle", "snake", "crocodile", "alligator", "lizard"}, 
				"ARELLRZDAKIOINAETGLESLCALI.TRUDOCORT", 
				"another one would be a _", 
				"tortoise"
			),
			new SLPuzzleData(6, new string[] {"alpha", "beta", "gamma", "delta", "zeta", "eta", "theta", "iota"}, 
				"AETAA.OTZAPLTIBTAHAEAAEGEATEMADLTTHM", 
				"we missed _", 
				"epsilon"
			),
			new SLPuzzleData(6, new string[] {"japanese", "spanish", "english", "french", "german"}, 
				".FENAJRENEAPECSGLSNNHAPIHAMNSG.SIREH", 
				"are some living _", 
				"languages"
			),
		},

		//  LEVEL 23
		{
			new SLPuzzleData(6, new string[] {"summit", "peak", "cap", "apex", "zenith", "acme", "top", "apogee"}, 
				"APPEHKCEXTAEAPEEIMAOGNCAPZEMUSTIMPOT", 
				"are other words for _", 
				"pinnacle"
			),
			new SLPuzzleData(6, new string[] {"pace", "aerobic", "distance", "fit", "marathon", "cardio"}, 
				"CAEBCNAECOIORNROPHADITATTIICAADSFMER", 
				"can all be associated with _", 
				"running"
			),
			new SLPuzzleData(6, new string[] {"serve", "protect", "enforce", "arrest", "patrol", "order"}, 
				"CTCFESEROENRTSETEVERODOEARPRRORPATRL", 
				"makes me think of the _", 
				"police"
			),
			new SLPuzzleData(6, new string[] {"bowler", "fedora", "bonnet", "beanie", "beret", "helmet"}, 
				"ENBERTITABBEHEENORMEEANELORTOLDEF.BW", 
				"are kinds of _", 
				"hats"
			),
			new SLPuzzleData(6, new string[] {"protein", "calories", "sodium", "fat", "sugars", "fiber"}, 
				"USTSLCGAR.OASAFRUMBEISDIIEROTEFPROIN", 
				"makes me think of _", 
				"nutrition"
			),
			new SLPuzzleData(6, new string[] {"january", "march", "december", "may", "august", "october"}, 
				"JCEDBMANEMAEUACHYRMRRYUAEAOGUTRBTCOS", 
				"the only one with this many days left is _", 
				"july"
			),
			new SLPuzzleData(6, new string[] {"trial", "error", "signed", "sealed", "wait", "see", "front"}, 
				"ANTRFDELOEE.SERNS.LDWRGITAASOERITIER", 
				"_ is the missing pair", 
				"center"
			),
			new SLPuzzleData(6, new string[] {"bricks", "mortar", "hammer", "nail", "knife", "fork", "lock"}, 
				".FOKLOKHKRCMSCARBOELIMMRIFRNTENAIAKR", 
				"_ is the missing pair", 
				"key"
			),
			new SLPuzzleData(6, new string[] {"advice", "advise", "effect", "affect", "cite", "site", "past"}, 
				"FFAAETTEDEICCAVFTEDEIEFICVSSCSEITTAP", 
				"_ is the missing pair", 
				"passed"
			),
			new SLPuzzleData(6, new string[] {"oxygen", "hydrogen", "nitrogen", "helium", "chlorine"}, 
				"MNEGONUILEREORHDHGHLIYROCYNEITXOGENN", 
				"are _", 
				"gases"
			),
			new SLPuzzleData(6, new string[] {"hinder", "assist", "forget", "remember", "buy", "sell", "dig"}, 
				"ERROFUMGETBYMELIIHTBDLGNESESADRISSRE", 
				"_ is the missing pair", 
				"bury"
			),
			new SLPuzzleData(6, new string[] {"contain", "insane", "disdain", "mundane", "grain", "vein"}, 
				"DVENSAIADINNCSINEIONTINAADANIRENNUMG", 
				"all rhyme with _", 
				"feign"
			),
			new SLPuzzleData(6, new string[] {"confusing", "enigma", "puzzle", "maze", "intricate"}, 
				".NEZUEGIZEZPANGLAMTMIUNCRNSTFOIICAE.", 
				"what a good _ is", 
				"labyrinth"
			),
			new SLPuzzleData(6, new string[] {"clatter", "squeak", "sizzle", "buzz", "crash", "chirp", "moo"}, 
				"SOOHCAIMTESRZZTRIPLACHRUEQLAZBSCUEKZ", 
				"can be _", 
				"heard"
			),
			new SLPuzzleData(6, new string[] {"shot", "double", "cocktail", "neat", "shaken", "stirred"}, 
				"NOCDISECERNTAKRDETTTOKOHIAUAESLSHBL.", 
				"makes me think of a _", 
				"bartender"
			),
			new SLPuzzleData(6, new string[] {"washroom", "restroom", "bathroom", "toilet", "john"}, 
				"ORH.WAOTANS.MRBJHHTOMIORSOLOOORETETM", 
				"other words for _", 
				"lavatory"
			),
			new SLPuzzleData(6, new string[] {"ankle", "belly", "calf", "dimple", "ear", "gum", "heart", "iris"}, 
				"LEBRIEYLISLKFCAANE.LEHMARAGUMRTELPDI", 
				"we missed _", 
				"forehead"
			),
			new SLPuzzleData(6, new string[] {"medium", "media", "criterion", "criteria", "radius"}, 
				"..RAMSRCEEDUITRIDICRAIONITIUDEERMAIM", 
				"_ is the missing pair", 
				"radii"
			),
			new SLPuzzleData(6, new string[] {"bear", "donkey", "kangaroo", "owl", "rabbit", "tiger", "pig"}, 
				"YABBLREERBAWKKITIOANT.IGNORPEGGADOOR", 
				"Christopher _ would know them all by name", 
				"robin"
			),
			new SLPuzzleData(6, new string[] {"amsterdam", "paris", "rome", "london", "vienna", "berlin"}, 
				"BRPANAEALIMNRLRSNEIDOETISAMNOVMROEDN", 
				"are _", 
				"capitals"
			),
		},

		//  LEVEL 24
		{
			new SLPuzzleData(6, new string[] {"termite", "beetle", "cricket", "bee", "moth", "locust", "fly"}, 
				"YLFBOTOMECELTTEURMHLESTIERTEBECICKET", 
				"are kinds of _", 
				"insects"
			),
			new SLPuzzleData(6, new string[] {"cover", "page", "index", "preface", "epilogue", "chapter"}, 
				"REFACPEXVEREEDOCRENUPCHTIAGLPAGEOIPE", 
				"makes me think of a _", 
				"book"
			),
			new SLPuzzleData(6, new string[] {"bread", "steak", "paring", "cleaver", "carving", "boning"}, 
				"GRIRAAENNPRCVAGIVBSTEBROCLEINEKAGNDA", 
				"are kinds of _", 
				"knives"
			),
			new SLPuzzleData(6, new string[] {"battery", "tests", "pride", "lions", "school", "fish", "host"}, 
				"PRSNLIIDCSOSELHTOTOOEISHTSFBTHSYREAT", 
				"_ is the missing pair", 
				"angels"
			),
			new SLPuzzleData(6, new string[] {"sprinkle", "twinkle", "blink", "wrinkle", "drink", "oink"}, 
				"NIBLINRKIOKKPLENNLKSKIEIDNTWRNIRELKW", 
				"what they all share is written in _", 
				"ink"
			),
			new SLPuzzleData(6, new string[] {"match", "slap", "yard", "night", "joy", "lip", "candle", "bread"}, 
				"P.DAERASLYJBLIDROYHCPLANTTENDAMAHGIC", 
				"can all be compounded with _", 
				"stick"
			),
			new SLPuzzleData(6, new string[] {"steam", "broil", "boil", "bake", "fry", "grill", "roast", "toast"}, 
				"SAORRLMTRGILAFTYBLTESBIRSABAOOTOEKLI", 
				"you can also _", 
				"braise"
			),
			new SLPuzzleData(6, new string[] {"life", "death", "right", "wrong", "dead", "alive", "sooner"}, 
				"DA.EV.EOSILAWDOGDLRNNTIEEOGHFARRIHTE", 
				"the last one is _", 
				"later"
			),
			new SLPuzzleData(6, new string[] {"seize", "cease", "diseased", "deceased", "confident"}, 
				"EACEDDSEEASECCNIDTDOFEN.EIAESIDSSEZE", 
				"_ is the missing pair", 
				"confidant"
			),
			new SLPuzzleData(6, new string[] {"recliner", "couch", "beanbag", "stool", "carver", "sofa"}, 
				"BECARVATBAGESNOELRILCOR.RNOHFAEUCCSO", 
				"are kinds of _", 
				"chairs"
			),
			new SLPuzzleData(6, new string[] {"antelope", "calf", "horse", "foal", "hare", "leveret", "ape"}, 
				"EHETNFSOCLAORPOAALEALRETEPAFVE.HLEER", 
				"_ is the missing pair", 
				"infant"
			),
			new SLPuzzleData(6, new string[] {"rotator", "racecar", "deified", "reviver", "deed", "noon"}, 
				"IVERDDVEREEENRDORIOECATFCODAIONARETR", 
				"the same things spelled in _", 
				"reverse"
			),
			new SLPuzzleData(6, new string[] {"picture", "chance", "break", "bath", "seat", "notes", "look"}, 
				"SOK.AEEHOKRETTLBCTAOANAENBCHERPICTUS", 
				"things you can _", 
				"take"
			),
			new SLPuzzleData(6, new string[] {"vehicle", "trunk", "motor", "alarm", "wheel", "seat", "hood"}, 
				"HEODIHAOLCESLARMEVOMTLEATOREWTRUNKH.", 
				"makes me think of a _", 
				"car"
			),
			new SLPuzzleData(6, new string[] {"barbecue", "wings", "fried", "fingers", "coward", "curry"}, 
				"EDFACOCURIWSERYNWRUBRGEICREFRNABDIGS", 
				"can all be associated with _", 
				"chicken"
			),
			new SLPuzzleData(6, new string[] {"desperado", "saloon", "lasso", "posse", "rodeo", "reward"}, 
				"RAWOEPRESADODSLOSNAORDSODRESOEOEPSAL", 
				"makes me think of _", 
				"cowboys"
			),
			new SLPuzzleData(6, new string[] {"agree", "eager", "elbow", "below", "cause", "sauce", "danger"}, 
				"ODAECBBWNUEELGAELRESEEGOERACAWRGAUSE", 
				"_ is the missing pair", 
				"garden"
			),
			new SLPuzzleData(6, new string[] {"albatross", "bluebird", "dove", "eagle", "falcon", "gull"}, 
				"DAGLCNERELEOIGVADABULOFLEULOTBLBSSRA", 
				"_ is missing", 
				"crow"
			),
			new SLPuzzleData(6, new string[] {"baccarat", "blackjack", "roulette", "poker", "craps"}, 
				"R.ACBTPEKLTEKOAJLEAAKCOUTRCPARCRACSB", 
				"are games found in a _", 
				"casino"
			),
			new SLPuzzleData(6, new string[] {"acacia", "cherry", "willow", "almond", "laurel", "linden"}, 
				"LAYRREOMWALHNORACCDLUEACILNDLIWILENA", 
				"can be associated with big _", 
				"plants"
			),
		},
		//  LEVEL 25
		{
			new SLPuzzleData(6, new string[] {"scarecrow", "lion", "tin", "man", "wicked", "witch", "wizard"}, 
				"MNONSCACTIRARDHILEIACWECZWIKRDNITWWO", 
				"probably means were not in _", 
				"kansas"
			),
			new SLPuzzleData(6, new string[] {"colon", "comma", "semicolon", "hyphen", "period", "brace"}, 
				"CNPEMCOOAMROLLBROIOSODACCNENPEIMEHHY", 
				"kinds of _ marks", 
				"punctuation"
			),
			new SLPuzzleData(6, new string[] {"parachute", "jump", "aircraft", "adrenalin", "fall"}, 
				".HUEERCMUTNDARPJAAA.ARCLAPIRINFLLAFT", 
				"makes me think of _", 
				"skydiving"
			),
			new SLPuzzleData(6, new string[] {"quiet", "silence", "books", "study", "borrow", "read", "card"}, 
				"SACQITTORUBEUKODRODSBRERYLOWEAISENCD", 
				"can be associated with a _", 
				"library"
			),
			new SLPuzzleData(6, new string[] {"cabernet", "sauvignon", "merlot", "shiraz", "malbec"}, 
				"B.RNETAEOEZACNMNRRCEGHILBLSIAOAMVUTS", 
				"are _", 
				"red"
			),
			new SLPuzzleData(6, new string[] {"dollar", "euro", "yen", "pound", "franc", "yuan", "peso", "rupee"}, 
				"NPFRORDUESAAOROONLUPRDLCYENUYEUANEPE", 
				"each is a type of _", 
				"currency"
			),
			new SLPuzzleData(6, new string[] {"scrimmage", "huddle", "tackle", "punt", "fumble", "snap"}, 
				"SRFUDHCNIDMUSMALLBMPETKEAGTCNL.EAPUE", 
				"makes me think of _", 
				"football"
			),
			new SLPuzzleData(6, new string[] {"lumen", "mole", "watt", "newton", "hertz", "ampere", "kelvin"}, 
				"WENHAWTEREMTOTLOUTZNELNMEKALIEREPMVN", 
				"are units of _", 
				"measurement"
			),
			new SLPuzzleData(6, new string[] {"gauge", "standard", "criterion", "benchmark", "scale"}, 
				"CRUBENIGEAHCETADGMRNDREAIONLRKSTAACS", 
				"can also mean _", 
				"yardstick"
			),
			new SLPuzzleData(6, new string[] {"deity", "creator", "almighty", "savior", "lord", "maker"}, 
				"VAAMT.IKSHGYOECRIDRTREEMROAIYLLORDTA", 
				"are other names for _", 
				"god"
			),
			new SLPuzzleData(6, new string[] {"steak", "flake", "make", "cake", "lake", "quake", "stake", "bake"}, 
				"QTSAKMUKEKABEAEKAKFECEAEKLTAKLASAKEE", 
				"rhyme with _", 
				"ache"
			),
			new SLPuzzleData(6, new string[] {"september", "november", "february", "june", "april"}, 
				"NJY.RIEURRPLBUAAEMREEOBEFTMNV.PESBER", 
				"all have _ or less", 
				"thirty"
			),
			new SLPuzzleData(6, new string[] {"foot", "feet", "alumnus", "alumni", "index", "indices", "die"}, 
				"TOIFSESUONUCUMNMILLFNDNAAEDIIITEEXED", 
				"_ is the missing pair", 
				"dice"
			),
			new SLPuzzleData(6, new string[] {"pheasant", "chicken", "bantam", "ostrich", "poultry"}, 
				"NBTNHPTAYASEAR.CRAMTHCITULHIKSOPNECO", 
				"can be related to the word _", 
				"fowl"
			),
			new SLPuzzleData(6, new string[] {"cancer", "china", "polish", "hamlet", "august", "lent", "may"}, 
				"MAUTSNAYGUIAMAANCHLCHCERETELHITNPOLS", 
				"are _", 
				"capitonyms"
			),
			new SLPuzzleData(6, new string[] {"nymph", "hymn", "lynch", "gypsy", "rhythm", "gym", "lynx", "myth"}, 
				"HYRHYHNPSHTMYMPTYMLGYXYGYHHMNYCNYMNL", 
				"one more might be _", 
				"crypt"
			),
			new SLPuzzleData(6, new string[] {"downtown", "brownie", "clown", "crown", "known", "thrown"}, 
				"TROWNKWHNONNNOWTWWROWNONCODOIBNWLCRE", 
				"they all _ these same letters", 
				"own"
			),
			new SLPuzzleData(6, new string[] {"germicide", "homicide", "herbicide", "fungicide"}, 
				".IIDDEHCMEHIEEGOUCDREFNIBIRMIGICEDIC", 
				"another such word might be _", 
				"insecticide"
			),
			new SLPuzzleData(6, new string[] {"centaur", "mermaid", "minotaur", "griffin", "demigod"}, 
				"IMRIGDNAUMIOOTEDFRTNIDFGAREARIUCMEMN", 
				"are _", 
				"amalgams"
			),
			new SLPuzzleData(6, new string[] {"belgium", "chile", "denmark", "egypt", "france", "greece"}, 
				"ANCKRCRENEAHBFDMEIEGIEMLLRCUYTEEGGEP", 
				"could have started with _", 
				"albania"
			),
		},
		//  LEVEL 26
		{
			new SLPuzzleData(6, new string[] {"elf", "dwarf", "orc", "ogre", "troll", "golem", "gnome", "goblin"}, 
				"GOBLLFDMTEICWERERNLAOOMOROLOGRFLGGNE", 
				"are creatures of _", 
				"fantasy"
			),
			new SLPuzzleData(6, new string[] {"dragon", "hydra", "sphinx", "phoenix", "unicorn", "harpy"}, 
				"DREOICGANNHOOXIURPNSPDYNARRHXHHAPYIN", 
				"are also creatures of _", 
				"myth"
			),
			new SLPuzzleData(6, new string[] {"bail", "appeal", "trial", "plead", "objection", "warrant"}, 
				"TARRILNIRBTALAAOJEAWLBTCAPPEDILEPANO", 
				"terms you may hear in a _", 
				"courtroom"
			),
			new SLPuzzleData(6, new string[] {"desserts", "stressed", "diaper", "repaid", "drawer"}, 
				"SREWAPTSEIAESEDRRRDR.DD.TEEIERDSSSAP", 
				"_ is the last one", 
				"reward"
			),
			new SLPuzzleData(6, new string[] {"confuse", "twist", "scramble", "pervert", "warp", "slant"}, 
				"LBPAREMEWRVTATPSRTWRCENATIUFLSSESNOC", 
				"all mean to _", 
				"garble"
			),
			new SLPuzzleData(6, new string[] {"carpet", "emperor", "gypsy", "luna", "puss", "turnip", "wax"}, 
				"PGSULXYUNSNAPIREWAPSUMETYTPORP.ERRAC", 
				"are kinds of _", 
				"moth"
			),
			new SLPuzzleData(6, new string[] {"evidence", "hint", "tip", "lead", "pointer", "signal", "idea"}, 
				"ERECNDPTLEAIHONEDVTIIGDENIINEITSPALA", 
				"maybe I need one more _", 
				"clue"
			),
			new SLPuzzleData(6, new string[] {"bacon", "eggs", "bread", "butter", "wine", "cheese", "cream"}, 
				"CBDGGBRAASUEECETTCOAERHENIMRBEWNE.ES", 
				"_ is the missing pair", 
				"sugar"
			),
			new SLPuzzleData(6, new string[] {"monogamy", "unison", "unicycle", "unicorn", "monocle"}, 
				"NELMNOIUCMOGCONOSAORNOIMUNCCYNNIYLEU", 
				"there can be only _", 
				"one"
			),
			new SLPuzzleData(6, new string[] {"romance", "fantasy", "comedy", "action", "crime", "drama"}, 
				"YDMERCSEYIORATMACMNRNOFADOAANCITCMAE", 
				"are film _", 
				"genres"
			),
			new SLPuzzleData(6, new string[] {"monopoly", "duopoly", "one", "two", "first", "second", "once"}, 
				"SEOMOLCENNOYOOCPTOPNOWDNDOFUOELYIRST", 
				"_ is the missing pair", 
				"twice"
			),
			new SLPuzzleData(6, new string[] {"triplets", "tricycle", "trisect", "tripod", "trinity"}, 
				"TIYCITYRCPLROTLNIEPDIERSTISITTCERTRT", 
				"I count _", 
				"three"
			),
			new SLPuzzleData(6, new string[] {"transmit", "show", "beam", "stream", "relay", "televise"}, 
				"EVS.YALSIERLTEMIEMTRSWTATNEMOEARASHB", 
				"mean the same thing as _", 
				"broadcast"
			),
			new SLPuzzleData(6, new string[] {"envelop", "envelope", "expand", "expend", "adverse"}, 
				"SE.EADAREPXNDVPENEEXOEV.NPOLEVDEPLNE", 
				"_ is the missing pair", 
				"averse"
			),
			new SLPuzzleData(6, new string[] {"freedom", "autonomy", "privilege", "right", "license"}, 
				"RICENSLIGHIEMNOVTROTOAIPDRUMGLEEFYEE", 
				"what one has when one has _", 
				"liberty"
			),
			new SLPuzzleData(6, new string[] {"marines", "remains", "instead", "detains", "claimed"}, 
				".RADIDETEMEAMSSDILANENSCIRTAENMAINIS", 
				"_ is the missing pair", 
				"decimal"
			),
			new SLPuzzleData(6, new string[] {"airline", "airport", "airplane", "cruise", "voyage"}, 
				".AIUAY.SIGROEAERCVAIIRPRERLPTONALINE", 
				"makes me want to _", 
				"travel"
			),
			new SLPuzzleData(6, new string[] {"architect", "baker", "cook", "dentist", "farmer", "guide"}, 
				"REMKOGAAROIURFHCDTTCITECTSEEEBINDRKA", 
				"we missed _", 
				"editor"
			),
			new SLPuzzleData(6, new string[] {"elusive", "illusive", "eminent", "imminent", "elicit"}, 
				"EELINTMVTCNEEIIIMINSEMVEELULIITNILUS", 
				"_ is the missing pair", 
				"illicit"
			),
			new SLPuzzleData(6, new string[] {"monarchy", "oligarchy", "democracy", "theocracy"}, 
				"YCREHTOACOARLGYCCYMIARHOHORDCMYCNAE.", 
				"it’s about who _", 
				"rules"
			),
		},
	};
	/// <summary>
	/// Both arguments are zero-based, and level selects the first dimension of data. For example,
	/// GetPuzzle(1, 0) returns the yoke/yolk entry and GetPuzzle(0, 19) the last entry of the first
	/// block, the "done" puzzle. A level or puzzle index below zero or past the last index throws
	/// IndexOutOfRangeException, because the array access has no guard in front of it.
	/// </summary>
	public static SLPuzzleData GetPuzzle(int level, int puzzle) {
		// This is a plain indexed read of the two-dimensional array. It has no bounds handling or
		// fallback, so callers must keep both indices inside the table's dimensions.
		return data[level, puzzle];
	}
	/// <summary>
	/// Walks the entire table level by level and counts the entries it visits, then logs that
	/// count. Nothing is returned and the table is not changed. The only visible result is the
	/// warning-level log line, and the only failures are exceptions raised while reading an entry.
	/// </summary>
	public static void VerifyPuzzles() {
		// This running total of visited entries ends as the number of levels times the puzzles per
		// level. With twenty puzzles in each level, five levels would give 100.
		int count = 0;
		// GetUpperBound(0) returns the last valid level index rather than the level count, so the
		// comparison uses <= to include that final level. Using < here would skip the last level
		// block.
		for (int i = 0; i <= data.GetUpperBound(0); i++) {
			// GetUpperBound(1) is the last puzzle index within a level. It is the same for every
			// level because the array is rectangular, so the inner loop runs the same number of
			// times for each level.
			for (int j = 0; j <= data.GetUpperBound(1); j++) {
				// The entry is read once per position and then dereferenced through its clues
				// array. A null entry, or an entry whose clues array is null, throws
				// NullReferenceException here, before the count is incremented, and that ends the
				// whole pass.
				SLPuzzleData p = data[i, j];
				for (int k = 0; k < p.clues.Length; k++) {
				}
				// The count increases once per visited position, after that entry's clues array
				// has been read without an exception. The total therefore matches how many entries
				// were reached, not how many clue words they contain.
				count++;
			}
		}
		// The tally is joined into the message by string concatenation, so a table of twenty
		// levels with twenty puzzles each would log "VERIFICATION: Checked 400 puzzles.". The
		// second argument passed to CustomDebug.LogWarning is null.
		CustomDebug.LogWarning("VERIFICATION: Checked " + count + " puzzles.", null);
	}
}
