using UnityEngine;
using System;

/// <summary>
/// The values are explicit, so the stored numbers stay the same if members are reordered.
/// </summary>
public enum ParticleEvent
{
    None = 0, 
    Attack = 1, 
    UI = 2
}

/// <summary>
/// Members without explicit values count from 0 in declaration order, so inserting one shifts every
/// later stored value.
/// </summary>
public enum dfProgressFillMode
{
	Stretch,
	Fill
}

/// <summary>
/// Flags combine by OR. All is 15, which is Top|Bottom|Left|Right, or 1+2+4+8.
/// </summary>
[Flags]
public enum dfAnchorStyle
{
	Top					= 1,
	Bottom				= 2,
	Left				= 4,
	Right				= 8,
	All					= 15,
	/// <summary>
	/// The center and proportional flags sit above All, so All does not include them. No member
	/// uses 32.
	/// </summary>
	CenterHorizontal	= 64,
	CenterVertical		= 128,
	Proportional		= 256,
	/// <summary>
	/// None is zero, so (value &amp; None) == None holds for every value. Test for it with equality
	/// instead.
	/// </summary>
	None				= 0
}

public enum dfClippingMethod
{
	Software,
	Shader
}

public enum dfControlOrientation
{
	Horizontal,
	Vertical
}

/// <summary>
/// None is 0, so it is the default state of a new field.
/// </summary>
public enum dfDragDropState
{
	None,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget
}

public enum dfFillDirection
{
	Horizontal,
	Vertical
}

public enum dfGestureState
{
	/// <summary>
	/// Gesture has not yet been recognized
	/// </summary>
	None,
	/// <summary>
	/// Recognition is in process
	/// </summary>
	Possible,
	/// <summary>
	/// Gesture has begun
	/// </summary>
	Began,
	/// <summary>
	/// Data for an ongoing gesture has changed
	/// </summary>
	Changed,
	/// <summary>
	/// Gesture has ended
	/// </summary>
	Ended,
	/// <summary>
	/// Gesture has been cancelled
	/// </summary>
	Cancelled,
	/// <summary>
	/// Gesture recognition failed
	/// </summary>
	Failed
}

public enum dfIntersectionType
{
	None,
	Inside,
	Intersecting
}

/// <summary>
/// None is 0 and each code after it counts up in declaration order. Inserting a language changes
/// the number of every later code.
/// </summary>
public enum dfLanguageCode
{
	None,
	/// <summary>
	///  Abkhazian
	/// </summary>
	AB,
	/// <summary>
	///  Afar
	/// </summary>
	AA,
	/// <summary>
	///  Afrikaans 
	/// </summary>
	AF,
	/// <summary>
	///  Albanian 
	/// </summary>
	SQ,
	/// <summary>
	///  Amharic 
	/// </summary>
	AM,
	/// <summary>
	///  Arabic 
	/// </summary>
	AR,
	/// <summary>
	///  Aragonese 
	/// </summary>
	AN,
	/// <summary>
	///  Armenian 
	/// </summary>
	HY,
	/// <summary>
	///  Assamese 
	/// </summary>
	AS,
	/// <summary>
	///  Avestan 
	/// </summary>
	AE,
	/// <summary>
	///  Aymara 
	/// </summary>
	AY,
	/// <summary>
	///  Azerbaijani 
	/// </summary>
	AZ,
	/// <summary>
	///  Bashkir 
	/// </summary>
	BA,
	/// <summary>
	///  Basque 
	/// </summary>
	EU,
	/// <summary>
	///  Belarusian 
	/// </summary>
	BE,
	/// <summary>
	///  Bengali; Bangla 
	/// </summary>
	BN,
	/// <summary>
	///  Bihari 
	/// </summary>
	BH,
	/// <summary>
	///  Bislama 
	/// </summary>
	BI,
	/// <summary>
	///  Bosnian 
	/// </summary>
	BS,
	/// <summary>
	///  Breton 
	/// </summary>
	BR,
	/// <summary>
	///  Bulgarian 
	/// </summary>
	BG,
	/// <summary>
	///  Burmese
	/// </summary>
	MY,
	/// <summary>
	///  Catalan; Valencian 
	/// </summary>
	CA,
	/// <summary>
	///  Chamorro 
	/// </summary>
	CH,
	/// <summary>
	///  Chechen 
	/// </summary>
	CE,
	/// <summary>
	///  Chinese 
	/// </summary>
	ZH,
	/// <summary>
	///  Church Slavic; Old Slavonic; Church Slavonic; Old Bulgarian; Old Church Slavonic 
	/// </summary>
	CU,
	/// <summary>
	///  Chuvash 
	/// </summary>
	CV,
	/// <summary>
	///  Cornish 
	/// </summary>
	KW,
	/// <summary>
	///  Corsican 
	/// </summary>
	CO,
	/// <summary>
	///  Croatian 
	/// </summary>
	HR,
	/// <summary>
	///  Czech 
	/// </summary>
	CS,
	/// <summary>
	///  Danish 
	/// </summary>
	DA,
	/// <summary>
	///  Divehi; Dhivehi; Maldivian 
	/// </summary>
	DV,
	/// <summary>
	///  Dutch; Flemish 
	/// </summary>
	NL,
	/// <summary>
	///  Dzongkha 
	/// </summary>
	DZ,
	/// <summary>
	///  English 
	/// </summary>
	EN,
	/// <summary>
	///  Esperanto 
	/// </summary>
	EO,
	/// <summary>
	///  Estonian 
	/// </summary>
	ET,
	/// <summary>
	///  Faroese 
	/// </summary>
	FO,
	/// <summary>
	///  Fijian 
	/// </summary>
	FJ,
	/// <summary>
	///  Finnish 
	/// </summary>
	FI,
	/// <summary>
	///  French 
	/// </summary>
	FR,
	/// <summary>
	///  Gaelic; Scottish Gaelic 
	/// </summary>
	GD,
	/// <summary>
	///  Galician 
	/// </summary>
	GL,
	/// <summary>
	///  Georgian 
	/// </summary>
	KA,
	/// <summary>
	///  German 
	/// </summary>
	DE,
	/// <summary>
	///  Greek, Modern 
	/// </summary>
	EL,
	/// <summary>
	///  Guarani 
	/// </summary>
	GN,
	/// <summary>
	///  Gujarati 
	/// </summary>
	GU,
	/// <summary>
	///  Haitian; Haitian Creole 
	/// </summary>
	HT,
	/// <summary>
	///  Hausa 
	/// </summary>
	HA,
	/// <summary>
	///  Hebrew 
	/// </summary>
	HE,
	/// <summary>
	///  Herero 
	/// </summary>
	HZ,
	/// <summary>
	///  Hindi 
	/// </summary>
	HI,
	/// <summary>
	///  Hiri Motu 
	/// </summary>
	HO,
	/// <summary>
	///  Hungarian 
	/// </summary>
	HU,
	/// <summary>
	///  Icelandic 
	/// </summary>
	IS,
	/// <summary>
	///  Ido 
	/// </summary>
	IO,
	/// <summary>
	///  Indonesian 
	/// </summary>
	ID,
	/// <summary>
	///  Interlingua (International Auxiliary Language Association) 
	/// </summary>
	IA,
	/// <summary>
	///  Interlingue 
	/// </summary>
	IE,
	/// <summary>
	///  Inuktitut 
	/// </summary>
	IU,
	/// <summary>
	///  Inupiaq 
	/// </summary>
	IK,
	/// <summary>
	///  Irish 
	/// </summary>
	GA,
	/// <summary>
	///  Italian 
	/// </summary>
	IT,
	/// <summary>
	///  Japanese 
	/// </summary>
	JA,
	/// <summary>
	///  Javanese 
	/// </summary>
	JV,
	/// <summary>
	///  Kalaallisut; Greenlandic 
	/// </summary>
	KL,
	/// <summary>
	///  Kannada 
	/// </summary>
	KN,
	/// <summary>
	///  Kashmiri 
	/// </summary>
	KS,
	/// <summary>
	///  Kazakh 
	/// </summary>
	KK,
	/// <summary>
	///  Khmer 
	/// </summary>
	KM,
	/// <summary>
	///  Kikuyu; Gikuyu 
	/// </summary>
	KI,
	/// <summary>
	///  Kinyarwanda 
	/// </summary>
	RW,
	/// <summary>
	///  Kirghiz; Kyrgyz 
	/// </summary>
	KY,
	/// <summary>
	///  Komi 
	/// </summary>
	KV,
	/// <summary>
	///  Korean 
	/// </summary>
	KO,
	/// <summary>
	///  Kuanyama; Kwanyama 
	/// </summary>
	KJ,
	/// <summary>
	///  Kurdish 
	/// </summary>
	KU,
	/// <summary>
	///  Lao 
	/// </summary>
	LO,
	/// <summary>
	///  Latin 
	/// </summary>
	LA,
	/// <summary>
	///  Latvian 
	/// </summary>
	LV,
	/// <summary>
	///  Limburgan; Limburger; Limburgish 
	/// </summary>
	LI,
	/// <summary>
	///  Lingala 
	/// </summary>
	LN,
	/// <summary>
	///  Lithuanian 
	/// </summary>
	LT,
	/// <summary>
	///  Luxembourgish; Letzeburgesch 
	/// </summary>
	LB,
	/// <summary>
	///  Macedonian 
	/// </summary>
	MK,
	/// <summary>
	///  Malagasy 
	/// </summary>
	MG,
	/// <summary>
	///  Malay 
	/// </summary>
	MS,
	/// <summary>
	///  Malayalam 
	/// </summary>
	ML,
	/// <summary>
	///  Maltese 
	/// </summary>
	MT,
	/// <summary>
	///  Manx 
	/// </summary>
	GV,
	/// <summary>
	///  Maori 
	/// </summary>
	MI,
	/// <summary>
	///  Marathi 
	/// </summary>
	MR,
	/// <summary>
	///  Marshallese 
	/// </summary>
	MH,
	/// <summary>
	///  Moldovan 
	/// </summary>
	MO,
	/// <summary>
	///  Mongolian 
	/// </summary>
	MN,
	/// <summary>
	///  Nauru 
	/// </summary>
	NA,
	/// <summary>
	///  Navajo; Navaho 
	/// </summary>
	NV,
	/// <summary>
	///  Ndebele, North 
	/// </summary>
	ND,
	/// <summary>
	///  Ndebele, South 
	/// </summary>
	NR,
	/// <summary>
	///  Ndonga 
	/// </summary>
	NG,
	/// <summary>
	///  Nepali 
	/// </summary>
	NE,
	/// <summary>
	///  Sami 
	/// </summary>
	SE,
	/// <summary>
	///  Norwegian 
	/// </summary>
	NO,
	/// <summary>
	///  Norwegian Bokmål 
	/// </summary>
	NB,
	/// <summary>
	///  Norwegian Nynorsk 
	/// </summary>
	NN,
	/// <summary>
	///  Nyanja; Chichewa; Chewa 
	/// </summary>
	NY,
	/// <summary>
	///  Occitan (post 1500); Provençal 
	/// </summary>
	OC,
	/// <summary>
	///  Oriya 
	/// </summary>
	OR,
	/// <summary>
	///  Oromo 
	/// </summary>
	OM,
	/// <summary>
	///  Ossetian; Ossetic 
	/// </summary>
	OS,
	/// <summary>
	///  Pali 
	/// </summary>
	PI,
	/// <summary>
	///  Panjabi 
	/// </summary>
	PA,
	/// <summary>
	///  Persian 
	/// </summary>
	FA,
	/// <summary>
	///  Polish 
	/// </summary>
	PL,
	/// <summary>
	///  Portuguese 
	/// </summary>
	PT,
	/// <summary>
	///  Pushto
	/// </summary>
	PS,
	/// <summary>
	///  Quechua 
	/// </summary>
	QU,
	/// <summary>
	///  Romansh 
	/// </summary>
	RM,
	/// <summary>
	///  Romanian 
	/// </summary>
	RO,
	/// <summary>
	///  Rundi 
	/// </summary>
	RN,
	/// <summary>
	///  Russian 
	/// </summary>
	RU,
	/// <summary>
	///  Samoan 
	/// </summary>
	SM,
	/// <summary>
	///  Sango 
	/// </summary>
	SG,
	/// <summary>
	///  Sanskrit 
	/// </summary>
	SA,
	/// <summary>
	///  Sardinian 
	/// </summary>
	SC,
	/// <summary>
	///  Serbo-Croatian 
	/// </summary>
	SH,
	/// <summary>
	///  Serbian 
	/// </summary>
	SR,
	/// <summary>
	///  Shona 
	/// </summary>
	SN,
	/// <summary>
	///  Sichuan Yi 
	/// </summary>
	II,
	/// <summary>
	///  Sindhi 
	/// </summary>
	SD,
	/// <summary>
	///  Sinhala; Sinhalese 
	/// </summary>
	SI,
	/// <summary>
	///  Slovak 
	/// </summary>
	SK,
	/// <summary>
	///  Slovenian 
	/// </summary>
	SL,
	/// <summary>
	///  Somali 
	/// </summary>
	SO,
	/// <summary>
	///  Sotho, Southern 
	/// </summary>
	ST,
	/// <summary>
	///  Spanish; Castilian 
	/// </summary>
	ES,
	/// <summary>
	///  Sundanese 
	/// </summary>
	SU,
	/// <summary>
	///  Swahili 
	/// </summary>
	SW,
	/// <summary>
	///  Swati 
	/// </summary>
	SS,
	/// <summary>
	///  Swedish 
	/// </summary>
	SV,
	/// <summary>
	///  Tagalog 
	/// </summary>
	TL,
	/// <summary>
	///  Tahitian 
	/// </summary>
	TY,
	/// <summary>
	///  Tajik 
	/// </summary>
	TG,
	/// <summary>
	///  Tamil 
	/// </summary>
	TA,
	/// <summary>
	///  Tatar 
	/// </summary>
	TT,
	/// <summary>
	///  Telugu 
	/// </summary>
	TE,
	/// <summary>
	///  Thai 
	/// </summary>
	TH,
	/// <summary>
	///  Tibetan 
	/// </summary>
	BO,
	/// <summary>
	///  Tigrinya 
	/// </summary>
	TI,
	/// <summary>
	///  Tonga (Tonga Islands) 
	/// </summary>
	TO,
	/// <summary>
	///  Tsonga 
	/// </summary>
	TS,
	/// <summary>
	///  Tswana 
	/// </summary>
	TN,
	/// <summary>
	///  Turkish 
	/// </summary>
	TR,
	/// <summary>
	///  Turkmen 
	/// </summary>
	TK,
	/// <summary>
	///  Twi 
	/// </summary>
	TW,
	/// <summary>
	///  Uighur; Uyghur 
	/// </summary>
	UG,
	/// <summary>
	///  Ukrainian 
	/// </summary>
	UK,
	/// <summary>
	///  Urdu 
	/// </summary>
	UR,
	/// <summary>
	///  Uzbek 
	/// </summary>
	UZ,
	/// <summary>
	///  Vietnamese 
	/// </summary>
	VI,
	/// <summary>
	///  Volapük 
	/// </summary>
	VO,
	/// <summary>
	///  Walloon 
	/// </summary>
	WA,
	/// <summary>
	///  Welsh 
	/// </summary>
	CY,
	/// <summary>
	///  Western Frisian 
	/// </summary>
	FY,
	/// <summary>
	///  Wolof 
	/// </summary>
	WO,
	/// <summary>
	///  Xhosa 
	/// </summary>
	XH,
	/// <summary>
	///  Yiddish 
	/// </summary>
	YI,
	/// <summary>
	///  Yoruba 
	/// </summary>
	YO,
	/// <summary>
	///  Zhuang; Chuang 
	/// </summary>
	ZA,
	/// <summary>
	///  Zulu 
	/// </summary>
	ZU
}

/// <summary>
/// Enum defining the ways that dfLabel can display text
/// </summary>
public enum dfTextScaleMode
{
	/// <summary>
	/// Text will be rendered at a fixed pixel scale
	/// </summary>
	None, 
	/// <summary>
	/// Text will be scaled to fit within the control when rendered
	/// </summary>
	ControlSize,
	/// <summary>
	/// Text will be scaled proportionately to the screen resolution
	/// </summary>
	ScreenResolution
}

/// <summary>
/// The member names follow CSS display keywords in camel case, for example tableRowGroup for
/// table-row-group.
/// </summary>
public enum dfMarkupDisplayType
{
	inline,
	block,
	listItem,
	inlineBlock,
	table,
	inlineTable,
	tableRowGroup,
	tableHeaderGroup,
	tableFooterGroup,
	tableRow,
	tableColumnGroup,
	tableColumn,
	tableCell,
	tableCaption,
	none,
	inherit
}

public enum dfMarkupTextAlign
{
	Left,
	Right,
	Center,
	Justify
}

public enum dfMarkupTextDecoration
{
	None,
	Underline,
	Overline,
	LineThrough
}

public enum dfMarkupTokenType
{
	Invalid,
	Text,
	Whitespace,
	Newline,
	StartTag,
	EndTag
}

/// <summary>
/// None comes last here, with a value of 4, so the default value is Baseline rather than None.
/// </summary>
public enum dfMarkupVerticalAlign
{
	Baseline,
	Top,
	Middle,
	Bottom,
	None
}

public enum dfMobileKeyboardTrigger
{
	Manual,
	ShowOnFocus,
	ShowOnClick
}

/// <summary>
/// This is a bitfield enumeration. It is marked with the [Flags] attribute
/// in order to allow the type editor to modify these in combination. 
/// </summary>
[Flags]
public enum dfMouseButtons
{
	/// <summary>
	/// Each button has its own bit. For example, Left|Right is 3, and all three together make 7.
	/// </summary>
	None = 0, 
	Left = (1 << 0),
	Right = (1 << 1),
	Middle = (1 << 2)
}

/// <summary>
/// Enum describing the pivot points for image scaling / positioning
/// </summary>
public enum dfPivotPoint
{
	/// <summary>
	/// The points are numbered row by row on a 3x3 grid as row*3 + column. For example, MiddleRight
	/// is 1*3 + 2 = 5.
	/// </summary>
	TopLeft = 0,
	TopCenter = 1,
	TopRight = 2,
	MiddleLeft = 3,
	MiddleCenter = 4,
	MiddleRight = 5,
	BottomLeft = 6,
	BottomCenter = 7,
	BottomRight = 8
}

public enum dfPlayDirection
{
	Forward,
	Reverse
}

/// <summary>
/// Bitfield flag describing how a texture should be flipped
/// when rendered to the screen
/// </summary>
[Flags]
public enum dfSpriteFlip
{
	None = 0,
	FlipHorizontal = 1, 
	/// <summary>
	/// FlipHorizontal|FlipVertical is 3, which flips both axes.
	/// </summary>
	FlipVertical = 2
}

/// <summary>
/// Stopped is 0, so a new field starts out Stopped.
/// </summary>
public enum dfTweenState
{
	Stopped,
	Paused,
	Playing,
	Started
}

public enum dfTweenLoopType
{
	Once,
	Loop,
	PingPong
}

public enum dfVerticalAlignment
{
	Top,
	Middle,
	Bottom
}
