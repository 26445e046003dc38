/*
 * Defines the GPS symbol codes as an int-backed enum. Each member carries a System.ComponentModel
 * Description attribute holding its display label. The numbers fall into separate blocks: 0–37,
 * 150–193, 8191–8363 with holes, and 16384–16402. Members therefore cannot serve as array indexes
 * or be counted from zero, and any numeric range check has to test each block. ToString yields the
 * member name, not the label, so showing the label means reading the DescriptionAttribute through
 * reflection.
 */
namespace GeoTrackNET
{
    using System.ComponentModel;

    #region Symbols

    /// <summary>
    /// Declaration order is not value order: the 16384 block is written before the 8192 block, and
    /// Boat (8191) comes last. Enum.GetValues and Enum.GetNames return members sorted by value, so
    /// a list built from them starts with Anchor, places Boat immediately before Interstate
    /// Highway, and ends with the Airport block. Code that needs the declared order must read the
    /// fields by reflection instead. Each member's number is its identity, so changing one alters
    /// what any stored integer maps to.
    /// </summary>
    public enum GPSSymbolType
    {
        /// <summary>
        /// Zero is the enum's default, so a field or array element of this type that was never
        /// assigned reads as Anchor rather than as an empty or missing symbol. Code that must tell
        /// the two apart needs a separate flag or a nullable type.
        /// </summary>
        [Description("Anchor")]
        GPSSymbolTypeAnchor = 0,
        [Description("Bell")]
        GPSSymbolTypeBell = 1,
        /// <summary>
        /// Green and red diamonds sit at 2 and 3 in the first run, while Blue Diamond is 8299.
        /// Likewise the squares are 15, 16 and 8308, so shapes of one kind are not grouped by
        /// value.
        /// </summary>
        [Description("Diamond, Green")]
        GPSSymbolTypeDiamondGreen = 2,
        [Description("Diamond, Red")]
        GPSSymbolTypeDiamondRed = 3,
        [Description("Diver Down 1")]
        GPSSymbolTypeDive1 = 4,
        [Description("Diver Down 2")]
        GPSSymbolTypeDive2 = 5,
        [Description("Dollar")]
        GPSSymbolTypeDollar = 6,
        [Description("Fish")]
        GPSSymbolTypeFish = 7,
        [Description("Fuel")]
        GPSSymbolTypeFuel = 8,
        [Description("Horn")]
        GPSSymbolTypeHorn = 9,
        [Description("House")]
        GPSSymbolTypeHouse = 10,
        [Description("Knife and Fork")]
        GPSSymbolTypeKnife = 11,
        [Description("Light")]
        GPSSymbolTypeLight = 12,
        [Description("Mug")]
        GPSSymbolTypeMug = 13,
        [Description("Skull and Crossbones")]
        GPSSymbolTypeSkull = 14,
        [Description("Square, Green")]
        GPSSymbolTypeSquareGreen = 15,
        [Description("Square, Red")]
        GPSSymbolTypeSquareRed = 16,
        [Description("Buoy")]
        GPSSymbolTypeWhiteBuoy = 17,
        [Description("Waypoint")]
        GPSSymbolTypeWaypoint = 18,
        [Description("Wreck")]
        GPSSymbolTypeWreck = 19,
        /// <summary>
        /// Null (Transparent) at 20 and Null 2 at 168 are separate members with distinct values,
        /// and nothing in the enum links them.
        /// </summary>
        [Description("Null (Transparent)")]
        GPSSymbolTypeNull = 20,
        [Description("Person Overboard")]
        GPSSymbolTypeOverboard = 21,
        /// <summary>
        /// The Navaid run fills 22 through 35 with colours in alphabetical order of their
        /// description text. Two-colour marks appear once for each colour order, so Green and Red
        /// is 26 while Red and Green is 30, and Green and White at 27 differs from White and Green
        /// at 34.
        /// </summary>
        [Description("Navaid, Amber")]
        GPSSymbolTypeNavaidAmber = 22,
        [Description("Navaid, Black")]
        GPSSymbolTypeNavaidBlack = 23,
        [Description("Navaid, Blue")]
        GPSSymbolTypeNavaidBlue = 24,
        [Description("Navaid, Green")]
        GPSSymbolTypeNavaidGreen = 25,
        [Description("Navaid, Green and Red")]
        GPSSymbolTypeNavaidGreenRed = 26,
        [Description("Navaid, Green and White")]
        GPSSymbolTypeNavaidGreenWhite = 27,
        [Description("Navaid, Orange")]
        GPSSymbolTypeNavaidOrange = 28,
        [Description("Navaid, Red")]
        GPSSymbolTypeNavaidRed = 29,
        [Description("Navaid, Red and Green")]
        GPSSymbolTypeNavaidRedGreen = 30,
        [Description("Navaid, Red and White")]
        GPSSymbolTypeNavaidRedWhite = 31,
        [Description("Navaid, Violet")]
        GPSSymbolTypeNavaidViolet = 32,
        [Description("Navaid, White")]
        GPSSymbolTypeNavaidWhite = 33,
        [Description("Navaid, White and Green")]
        GPSSymbolTypeNavaidWhiteGreen = 34,
        [Description("Navaid, White and Red")]
        GPSSymbolTypeNavaidWhiteRed = 35,
        [Description("White Dot")]
        GPSSymbolTypeWhiteDot = 36,
        /// <summary>
        /// Radio Beacon at 37 ends the first run, and nothing is defined from 38 to 149. Casting
        /// such a number, for example (GPSSymbolType)100, still compiles and runs, but
        /// Enum.IsDefined reports false, ToString returns "100", and no field exists to carry a
        /// Description attribute for it.
        /// </summary>
        [Description("Radio Beacon")]
        GPSSymbolTypeRadioBeacon = 37,
        /// <summary>
        /// The second run is contiguous from Boat Ramp at 150 to Stump at 193, 44 members, so a
        /// value v lies in it exactly when 150 &lt;= v &lt;= 193.
        /// </summary>
        [Description("Boat Ramp")]
        GPSSymbolTypeBoatRamp = 150,
        [Description("Campground")]
        GPSSymbolTypeCampground = 151,
        [Description("Restrooms")]
        GPSSymbolTypeRestrooms = 152,
        [Description("Showers")]
        GPSSymbolTypeShowers = 153,
        [Description("Drinking Water")]
        GPSSymbolTypeDrinkingWater = 154,
        [Description("Telephone")]
        GPSSymbolTypePhone = 155,
        [Description("First Aid")]
        GPSSymbolTypeFirstAid = 156,
        [Description("Information")]
        GPSSymbolTypeInfo = 157,
        [Description("Parking")]
        GPSSymbolTypeParking = 158,
        [Description("Park")]
        GPSSymbolTypePark = 159,
        [Description("Picnic")]
        GPSSymbolTypePicnic = 160,
        [Description("Scenic Area")]
        GPSSymbolTypeScenic = 161,
        [Description("WaterSkiing")]
        GPSSymbolTypeWaterSkiing = 162,
        [Description("Swimming")]
        GPSSymbolTypeSwimming = 163,
        [Description("Dam")]
        GPSSymbolTypeDam = 164,
        [Description("Controlled Area")]
        GPSSymbolTypeControlled = 165,
        [Description("Danger")]
        GPSSymbolTypeDanger = 166,
        [Description("Restricted Area")]
        GPSSymbolTypeRestricted = 167,
        [Description("Null 2")]
        GPSSymbolTypeNull2 = 168,
        [Description("Vall")]
        GPSSymbolTypeBall = 169,
        [Description("Car")]
        GPSSymbolTypeCar = 170,
        [Description("Deer")]
        GPSSymbolTypeDeer = 171,
        [Description("Shopping Cart")]
        GPSSymbolTypeShoppingCart = 172,
        [Description("Lodging")]
        GPSSymbolTypeLodging = 173,
        [Description("Mine")]
        GPSSymbolTypeMine = 174,
        [Description("Trail Head")]
        GPSSymbolTypeTrailHead = 175,
        [Description("Truck Stop")]
        GPSSymbolTypeTruckStop = 176,
        [Description("Exit")]
        GPSSymbolTypeExit = 177,
        /// <summary>
        /// Plain Flag at 178 is unrelated by value to the coloured flags at 8284–8286.
        /// </summary>
        [Description("Flag")]
        GPSSymbolTypeFlag = 178,
        [Description("Circle X")]
        GPSSymbolTypeCircleX = 179,
        [Description("Open 24 Hours")]
        GPSSymbolTypeOpen24Hours = 180,
        [Description("Fishing Hot Spots")]
        GPSSymbolTypeUFishingHotSpots = 181,
        [Description("Bottom Conditions")]
        GPSSymbolTypeBottomConditions = 182,
        [Description("Tide/Current Prediction Station")]
        GPSSymbolTypeTidePrediction = 183,
        [Description("Anchor Prohibited")]
        GPSSymbolTypeAnchorProhibited = 184,
        /// <summary>
        /// Beacon at 185 is a separate member from Radio Beacon (37) and Non-directional Beacon
        /// (16386), so matching on words within the labels would find all three.
        /// </summary>
        [Description("Beacon")]
        GPSSymbolTypeBeacon = 185,
        [Description("Coast")]
        GPSSymbolTypeCoastGuard = 186,
        [Description("Reef")]
        GPSSymbolTypeReef = 187,
        [Description("Weedbed")]
        GPSSymbolTypeWeedbed = 188,
        [Description("Dropoff")]
        GPSSymbolTypeDropoff = 189,
        [Description("Dock")]
        GPSSymbolTypeDock = 190,
        [Description("Marina")]
        GPSSymbolTypeMarina = 191,
        [Description("Bait and Tackle")]
        GPSSymbolTypeBaitAndTackle = 192,
        [Description("Stump")]
        GPSSymbolTypeStump = 193,
        /// <summary>
        /// The Airport run covers 16384 to 16402 without holes, 19 members. It is declared between
        /// the 150 block and the 8192 block but sorts last by value.
        /// </summary>
        [Description("Airport")]
        GPSSymbolTypeAirport = 16384,
        [Description("Intersection")]
        GPSSymbolTypeIntersection = 16385,
        [Description("Non-directional Beacon")]
        GPSSymbolTypeNonDirectionalBeacon = 16386,
        [Description("VHF Omni Range")]
        GPSSymbolTypeVHFOmniRange = 16387,
        [Description("Heliport")]
        GPSSymbolTypeHeliport = 16388,
        [Description("Private")]
        GPSSymbolTypePrivate = 16389,
        [Description("Soft Field")]
        GPSSymbolTypeSoftField = 16390,
        [Description("Tall Tower")]
        GPSSymbolTypeTallTower = 16391,
        [Description("Short Tower")]
        GPSSymbolTypeShortTower = 16392,
        [Description("Glider")]
        GPSSymbolTypeGlider = 16393,
        [Description("Ultralight")]
        GPSSymbolTypeUltralight = 16394,
        [Description("Parachute")]
        GPSSymbolTypeParachute = 16395,
        [Description("VOR/TACAN")]
        GPSSymbolTypeVORTACAN = 16396,
        [Description("VOR-DME")]
        GPSSymbolTypeVORDME = 16397,
        [Description("First Approach")]
        GPSSymbolTypeFirstApproach = 16398,
        [Description("Localizer Outer Marker")]
        GPSSymbolTypeLocalizerOuterMarker = 16399,
        [Description("Missed Approach Point")]
        GPSSymbolTypeMissedApproachPoint = 16400,
        [Description("TACAN")]
        GPSSymbolTypeTACAN = 16401,
        [Description("Sea Plane")]
        GPSSymbolTypeSeaPlane = 16402,
        /// <summary>
        /// The largest run starts at 8192 with Interstate Highway but is not contiguous: 8224,
        /// 8225, 8277 to 8281, 8297, 8298, 8306, 8307 and 8358 are unnamed, and 8191 (Boat) sits
        /// just below its start. A range test such as 8192 &lt;= v &lt;= 8363 therefore admits
        /// numbers that Enum.IsDefined rejects.
        /// </summary>
        [Description("Interstate Highway")]
        GPSSymbolTypeInterstateHighway = 8192,
        [Description("US Highway")]
        GPSSymbolTypeUSHighway = 8193,
        [Description("State Highway")]
        GPSSymbolTypeStateHighway = 8194,
        [Description("Mile Marker")]
        GPSSymbolTypeMileMarker = 8195,
        [Description("TracBack")]
        GPSSymbolTypeTracBack = 8196,
        [Description("Golf")]
        GPSSymbolTypeGolf = 8197,
        [Description("Small City")]
        GPSSymbolTypeSmallCity = 8198,
        [Description("Medium City")]
        GPSSymbolTypeMediumCity = 8199,
        [Description("Large City")]
        GPSSymbolTypeLargeCity = 8200,
        [Description("Freeway")]
        GPSSymbolTypeFreeway = 8201,
        [Description("National Highway")]
        GPSSymbolTypeNationalHighway = 8202,
        [Description("Capitol City")]
        GPSSymbolTypeCapitolCity = 8203,
        [Description("Amusement Park")]
        GPSSymbolTypeAmusementPark = 8204,
        [Description("Bowling")]
        GPSSymbolTypeBowling = 8205,
        [Description("Car Rental")]
        GPSSymbolTypeCarRental = 8206,
        [Description("Car Repair")]
        GPSSymbolTypeCarRepair = 8207,
        [Description("Fast Food")]
        GPSSymbolTypeFastFood = 8208,
        [Description("Fitness")]
        GPSSymbolTypeFitness = 8209,
        [Description("Movie")]
        GPSSymbolTypeMovie = 8210,
        [Description("Museum")]
        GPSSymbolTypeMuseum = 8211,
        [Description("Pharmacy")]
        GPSSymbolTypePharmacy = 8212,
        [Description("Pizza")]
        GPSSymbolTypePizza = 8213,
        [Description("Post Office")]
        GPSSymbolTypePostOffice = 8214,
        [Description("RV Park")]
        GPSSymbolTypeRVPark = 8215,
        [Description("School")]
        GPSSymbolTypeSchool = 8216,
        [Description("Stadium")]
        GPSSymbolTypeStadium = 8217,
        [Description("Store")]
        GPSSymbolTypeStore = 8218,
        [Description("Zoo")]
        GPSSymbolTypeZoo = 8219,
        /// <summary>
        /// Labels and member names do not always match, as here, where GPSSymbolTypeGasPlus is
        /// labelled Convenience Store. Enum.Parse and Enum.TryParse match member names only, so
        /// turning a label back into a value requires searching the Description attributes.
        /// </summary>
        [Description("Convenience Store")]
        GPSSymbolTypeGasPlus = 8220,
        [Description("Live Theater")]
        GPSSymbolTypeLiveTheater = 8221,
        [Description("Ramp Intersection")]
        GPSSymbolTypeRampIntersection = 8222,
        [Description("Street Intersection")]
        GPSSymbolTypeStreetIntersection = 8223,
        /// <summary>
        /// Weigh Station is 8226 because 8224 and 8225 have no member, so the value after Street
        /// Intersection is not the next integer.
        /// </summary>
        [Description("Weigh Station")]
        GPSSymbolTypeWeighStation = 8226,
        [Description("Toll Booth")]
        GPSSymbolTypeTollBooth = 8227,
        [Description("Elevation Point")]
        GPSSymbolTypeElevationPoint = 8228,
        [Description("Exit No Services")]
        GPSSymbolTypeExitNoServices = 8229,
        [Description("Geographic Place Name")]
        GPSSymbolTypeGeographicPlaceName = 8230,
        [Description("Geographic Place Water")]
        GPSSymbolTypeGeographicPlaceWater = 8231,
        [Description("Geographic Place Land")]
        GPSSymbolTypeGeographicPlaceLand = 8232,
        [Description("Bridge")]
        GPSSymbolTypeBridge = 8233,
        [Description("Building")]
        GPSSymbolTypeBuilding = 8234,
        [Description("Cemetery")]
        GPSSymbolTypeCemetery = 8235,
        [Description("Church")]
        GPSSymbolTypeChurch = 8236,
        [Description("Civil")]
        GPSSymbolTypeCivil = 8237,
        [Description("Crossing")]
        GPSSymbolTypeCrossing = 8238,
        [Description("Historical Town")]
        GPSSymbolTypeHistoricalTown = 8239,
        [Description("Levee")]
        GPSSymbolTypeLevee = 8240,
        [Description("Military")]
        GPSSymbolTypeMilitary = 8241,
        [Description("Oil Field")]
        GPSSymbolTypeOilField = 8242,
        [Description("Tunnel")]
        GPSSymbolTypeTunnel = 8243,
        [Description("Beach")]
        GPSSymbolTypeBeach = 8244,
        [Description("Forest")]
        GPSSymbolTypeForest = 8245,
        [Description("Summit")]
        GPSSymbolTypeSummit = 8246,
        [Description("Large Ramp Intersection ")]
        GPSSymbolTypeLargeRampIntersection = 8247,
        [Description("Large Exit with No Services")]
        GPSSymbolTypeLargeExitNoServices = 8248,
        [Description("Badge")]
        GPSSymbolTypeBadge = 8249,
        [Description("Cards")]
        GPSSymbolTypeCards = 8250,
        [Description("Snow Skiing")]
        GPSSymbolTypeSnowSki = 8251,
        [Description("Ice Skating")]
        GPSSymbolTypeIceSkate = 8252,
        [Description("Tow Truck")]
        GPSSymbolTypeTowTruck = 8253,
        [Description("Border")]
        GPSSymbolTypeBorder = 8254,
        [Description("Geocache")]
        GPSSymbolTypeGeocache = 8255,
        /// <summary>
        /// Geocache and Geocache Found are adjacent values, 8255 and 8256, but remain two
        /// independent members; no bit or fixed offset in the enum marks a found state.
        /// </summary>
        [Description("Geocache Found")]
        GPSSymbolTypeGeocacheFound = 8256,
        [Description("Smiley")]
        GPSSymbolTypeSmiley = 8257,
        [Description("Ball Cap")]
        GPSSymbolTypeBallCap = 8258,
        [Description("Big Ears")]
        GPSSymbolTypeBigEars = 8259,
        [Description("Spiked Hair")]
        GPSSymbolTypeSpike = 8260,
        [Description("Goatee")]
        GPSSymbolTypeGoatee = 8261,
        [Description("Afro")]
        GPSSymbolTypeAfro = 8262,
        [Description("Dreadlocks")]
        GPSSymbolTypeDeadlocks = 8263,
        [Description("Femal 1")]
        GPSSymbolTypeFemale1 = 8264,
        [Description("Female 2")]
        GPSSymbolTypeFemale2 = 8265,
        [Description("Female 3")]
        GPSSymbolTypeFemale3 = 8266,
        [Description("Park Ranger")]
        GPSSymbolTypeRanger = 8267,
        [Description("Kung Fu")]
        GPSSymbolTypeKungFu = 8268,
        [Description("Sumo")]
        GPSSymbolTypeSumo = 8269,
        [Description("Pirate")]
        GPSSymbolTypePirate = 8270,
        [Description("Biker")]
        GPSSymbolTypeBiker = 8271,
        [Description("Alien")]
        GPSSymbolTypeAlien = 8272,
        [Description("Bug")]
        GPSSymbolTypeBug = 8273,
        [Description("Cat")]
        GPSSymbolTypeCat = 8274,
        [Description("Dog")]
        GPSSymbolTypeDog = 8275,
        [Description("Pig")]
        GPSSymbolTypePig = 8276,
        /// <summary>
        /// Pig at 8276 is followed by Hydrant at 8282, leaving 8277 through 8281 undefined.
        /// </summary>
        [Description("Hydrant")]
        GPSSymbolTypeHydrant = 8282,
        [Description("Voice Recording")]
        GPSSymbolTypeVoiceRecording = 8283,
        /// <summary>
        /// Flags, pins and blocks are triples ordered Blue, Green, Red (8284–8286, 8287–8289,
        /// 8290–8292), whereas the circles that follow run Red, Green, Blue. A colour therefore
        /// cannot be derived from a value's offset within its triple.
        /// </summary>
        [Description("Flag, Blue")]
        GPSSymbolTypeBlueFlag = 8284,
        [Description("Flag, Green")]
        GPSSymbolTypeGreenFlag = 8285,
        [Description("Flag, Red")]
        GPSSymbolTypeRedFlag = 8286,
        [Description("Pin, Blue")]
        GPSSymbolTypeBluePin = 8287,
        [Description("Pin, Green")]
        GPSSymbolTypeGreenPin = 8288,
        [Description("Pin, Red")]
        GPSSymbolTypeRedPin = 8289,
        [Description("Block, Blue")]
        GPSSymbolTypeBlueBlock = 8290,
        [Description("Block, Green")]
        GPSSymbolTypeGreenBlock = 8291,
        [Description("Block, Red")]
        GPSSymbolTypeRedBlock = 8292,
        [Description("Bike Trail")]
        GPSSymbolTypeBikeTrail = 8293,
        [Description("Circle, Red")]
        GPSSymbolTypeRedCircle = 8294,
        [Description("Circle, Green")]
        GPSSymbolTypeGreenCircle = 8295,
        [Description("Circle, Blue")]
        GPSSymbolTypeBlueCircle = 8296,
        /// <summary>
        /// Blue Diamond is 8299, skipping 8297 and 8298. Ovals and rectangles keep the Red, Green,
        /// Blue order of the circles, and Blue Square at 8308 follows another skip over 8306 and
        /// 8307.
        /// </summary>
        [Description("Diamond, Blue")]
        GPSSymbolTypeBlueDiamond = 8299,
        [Description("Oval, Red")]
        GPSSymbolTypeRedOval = 8300,
        [Description("Oval, Green")]
        GPSSymbolTypeGreenOval = 8301,
        [Description("Oval, Blue")]
        GPSSymbolTypeBlueOval = 8302,
        [Description("Rectangle, Red")]
        GPSSymbolTypeRedRectangle = 8303,
        [Description("Rectangle, Green")]
        GPSSymbolTypeGreenRectangle = 8304,
        [Description("Rectangle, Blue")]
        GPSSymbolTypeBlueRectangle = 8305,
        [Description("Square, Blue")]
        GPSSymbolTypeBlueSquare = 8308,
        /// <summary>
        /// The letters form a regular grid: each colour has A to D in consecutive values, starting
        /// at 8309 for red, 8313 for green and 8317 for blue. A letter's value is its colour base
        /// plus its index, so Green C is 8313 + 2 = 8315.
        /// </summary>
        [Description("Letter A, Red")]
        GPSSymbolTypeRedA = 8309,
        [Description("Letter B, Red")]
        GPSSymbolTypeRedB = 8310,
        [Description("Letter C, Red")]
        GPSSymbolTypeRedC = 8311,
        [Description("Letter D, Red")]
        GPSSymbolTypeRedD = 8312,
        [Description("Letter A, Green")]
        GPSSymbolTypeGreenA = 8313,
        [Description("Letter B, Green")]
        GPSSymbolTypeGreenB = 8314,
        [Description("Letter C, Green")]
        GPSSymbolTypeGreenC = 8315,
        [Description("Letter D, Green")]
        GPSSymbolTypeGreenD = 8316,
        [Description("Letter A, Blue")]
        GPSSymbolTypeBlueA = 8317,
        [Description("Letter B, Blue")]
        GPSSymbolTypeBlueB = 8318,
        [Description("Letter C, Blue")]
        GPSSymbolTypeBlueC = 8319,
        [Description("Letter D, Blue")]
        GPSSymbolTypeBlueD = 8320,
        /// <summary>
        /// The numerals follow the same scheme with ten digits per colour: red starts at 8321,
        /// green at 8331 and blue at 8341, and a digit's value is its base plus the digit. Blue 7
        /// is 8341 + 7 = 8348, and Red 0 is 8321 itself.
        /// </summary>
        [Description("Numeral 0, Red")]
        GPSSymbolTypeRed0 = 8321,
        [Description("Numeral 1, Red")]
        GPSSymbolTypeRed1 = 8322,
        [Description("Numeral 2, Red")]
        GPSSymbolTypeRed2 = 8323,
        [Description("Numeral 3, Red")]
        GPSSymbolTypeRed3 = 8324,
        [Description("Numeral 4, Red")]
        GPSSymbolTypeRed4 = 8325,
        [Description("Numeral 5, Red")]
        GPSSymbolTypeRed5 = 8326,
        [Description("Numeral 6, Red")]
        GPSSymbolTypeRed6 = 8327,
        [Description("Numeral 7, Red")]
        GPSSymbolTypeRed7 = 8328,
        [Description("Numeral 8, Red")]
        GPSSymbolTypeRed8 = 8329,
        [Description("Numeral 9, Red")]
        GPSSymbolTypeRed9 = 8330,
        [Description("Numeral 0, Green")]
        GPSSymbolTypeGreen0 = 8331,
        [Description("Numeral 1, Green")]
        GPSSymbolTypeGreen1 = 8332,
        [Description("Numeral 2, Green")]
        GPSSymbolTypeGreen2 = 8333,
        [Description("Numeral 3, Green")]
        GPSSymbolTypeGreen3 = 8334,
        [Description("Numeral 4, Green")]
        GPSSymbolTypeGreen4 = 8335,
        [Description("Numeral 5, Green")]
        GPSSymbolTypeGreen5 = 8336,
        [Description("Numeral 6, Green")]
        GPSSymbolTypeGreen6 = 8337,
        [Description("Numeral 7, Green")]
        GPSSymbolTypeGreen7 = 8338,
        [Description("Numeral 8, Green")]
        GPSSymbolTypeGreen8 = 8339,
        [Description("Numeral 9, Green")]
        GPSSymbolTypeGreen9 = 8340,
        [Description("Numeral 0, Blue")]
        GPSSymbolTypeBlue0 = 8341,
        [Description("Numeral 1, Blue")]
        GPSSymbolTypeBlue1 = 8342,
        [Description("Numeral 2, Blue")]
        GPSSymbolTypeBlue2 = 8343,
        [Description("Numeral 3, Blue")]
        GPSSymbolTypeBlue3 = 8344,
        [Description("Numeral 4, Blue")]
        GPSSymbolTypeBlue4 = 8345,
        [Description("Numeral 5, Blue")]
        GPSSymbolTypeBlue5 = 8346,
        [Description("Numeral 6, Blue")]
        GPSSymbolTypeBlue6 = 8347,
        [Description("Numeral 7, Blue")]
        GPSSymbolTypeBlue7 = 8348,
        [Description("Numeral 8, Blue")]
        GPSSymbolTypeBlue8 = 8349,
        [Description("Numeral 9, Blue")]
        GPSSymbolTypeBlue9 = 8350,
        /// <summary>
        /// Triangles return to Blue, Green, Red order at 8351–8353, unlike the circles, ovals and
        /// rectangles.
        /// </summary>
        [Description("Triangle, Blue")]
        GPSSymbolTypeBlueTriangle = 8351,
        [Description("Triangle, Green")]
        GPSSymbolTypeGreenTriangle = 8352,
        [Description("Triangle, Red")]
        GPSSymbolTypeRedTriangle = 8353,
        [Description("Library")]
        GPSSymbolTypeLibrary = 8354,
        [Description("Bus")]
        GPSSymbolTypeBus = 8355,
        [Description("City Hall")]
        GPSSymbolTypeCityHall = 8356,
        [Description("Winery")]
        GPSSymbolTypeWinery = 8357,
        /// <summary>
        /// 8358 has no member, so Asian at 8359 follows Winery at 8357 with a gap of one.
        /// </summary>
        [Description("Asian")]
        GPSSymbolTypeAsian = 8359,
        [Description("Deli")]
        GPSSymbolTypeDeli = 8360,
        [Description("Italian")]
        GPSSymbolTypeItalian = 8361,
        [Description("Seafood ")]
        GPSSymbolTypeSeafood = 8362,
        [Description("Steak")]
        GPSSymbolTypeSteak = 8363,
        /// <summary>
        /// Boat is declared after every other member, but its value 8191 is one below the 8192
        /// block, so value-sorted listings place it there rather than at the end.
        /// </summary>
        [Description("Boat")]
        GPSSymbolTypeBoat = 8191
    }

    #endregion
}
