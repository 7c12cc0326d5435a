/*
 * Controls a multi-zone device over a text serial link: control-system joins become short hex-text
 * commands on TX$, and hex lines arriving on RX$ become zone and source feedback. Each push or
 * level change builds a set command followed by a query for the same item, and DOCOMMAND ends
 * every write with CR LF. The RX$ handler splits incoming text at line feeds and routes each line
 * by its first two characters: headers 29, 46 and 4F go to PARSEFORSOURCES, and all other lines go
 * to PARSEFORZONES. Zone numbers pass through TRUEZONEVALUE on the way out and POSITIONALZONEVALUE
 * on the way back, and source numbers pass through the two tables that FunctionMain fills. Stored
 * metadata lets REFRESH_SOURCE_METADATA replay what the parser wrote, and GIHASSOURCENAMES makes
 * the first zone reply after start-up or INIT ask for source names once.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_AUTONOMIC_CONTROLS_MIRAGE_AMP_COMMS_PROCESSOR_3_3
{
    /// <summary>
    /// Holds every join, table and flag for one module instance. All event handlers below read and
    /// write these shared fields, so state such as GIBUFFERACTIVE, GIHASSOURCENAMES and the
    /// metadata storage belongs to the instance, and it lasts as long as the instance.
    /// </summary>
    public class UserModuleClass_AUTONOMIC_CONTROLS_MIRAGE_AMP_COMMS_PROCESSOR_3_3 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Join numbers. Each join kind is numbered from 0, and each array constant is the first
        /// join of a block. For example, SET_METADATA1$ takes serial inputs 1..12, so
        /// SET_METADATA2$ starts at 13, SET_METADATA3$ at 25 and SET_METADATA4$ at 37.
        /// </summary>
        private const uint RX__DOLLAR____AnalogSerialInput__ = 0; 
        private const uint SET_METADATA1__DOLLAR____AnalogSerialInput__ = 1; 
        private const uint SET_METADATA2__DOLLAR____AnalogSerialInput__ = 13; 
        private const uint SET_METADATA3__DOLLAR____AnalogSerialInput__ = 25; 
        private const uint SET_METADATA4__DOLLAR____AnalogSerialInput__ = 37; 
        /// <summary>
        /// Digital input layout: the five single inputs take 0..4, ALL_ZONES_TO_SOURCE takes 5..16
        /// and ALL_ZONES_TO_REMOTE_SOURCE takes 17..48. Each later 96-wide zone block starts 96
        /// joins after the previous one, so SELECT_SOURCE_NOW covers 49..144 and POWER_ON covers
        /// 145..240.
        /// </summary>
        private const uint DEBUG_ENABLED__DigitalInput__ = 0; 
        private const uint INITIALIZE__DigitalInput__ = 1; 
        private const uint ALL_ON__DigitalInput__ = 2; 
        private const uint ALL_OFF__DigitalInput__ = 3; 
        private const uint REFRESH_SOURCE_METADATA__DigitalInput__ = 4; 
        private const uint ALL_ZONES_TO_SOURCE__DigitalInput__ = 5; 
        /// <summary>
        /// 17 + 32 = 49, which is where the first per-zone block begins. Resizing this block means
        /// shifting every later constant by the same amount.
        /// </summary>
        private const uint ALL_ZONES_TO_REMOTE_SOURCE__DigitalInput__ = 17; 
        private const uint SELECT_SOURCE_NOW__DigitalInput__ = 49; 
        private const uint POWER_ON__DigitalInput__ = 145; 
        private const uint POWER_OFF__DigitalInput__ = 241; 
        private const uint POWER_TOGGLE__DigitalInput__ = 337; 
        private const uint MUTE_ON__DigitalInput__ = 433; 
        private const uint MUTE_OFF__DigitalInput__ = 529; 
        private const uint MUTE_TOGGLE__DigitalInput__ = 625; 
        private const uint VOLUME_UP__DigitalInput__ = 721; 
        private const uint VOLUME_DOWN__DigitalInput__ = 817; 
        /// <summary>
        /// Analog inputs share their numbering with the serial inputs above. The metadata blocks
        /// end at 48, so SET_VOLUME starts at 49, and each 96-zone block follows in turn up to
        /// SET_SOURCE at 433..528.
        /// </summary>
        private const uint SET_VOLUME__AnalogSerialInput__ = 49; 
        private const uint SET_BASS__AnalogSerialInput__ = 145; 
        private const uint SET_TREBLE__AnalogSerialInput__ = 241; 
        private const uint SET_BALANCE__AnalogSerialInput__ = 337; 
        private const uint SET_SOURCE__AnalogSerialInput__ = 433; 
        /// <summary>
        /// Serial outputs: TX$ at 0, four 12-wide metadata blocks through 48, twelve source names
        /// from 49, thirty-two remote source names from 61, and ninety-six zone names from 93 to
        /// 188.
        /// </summary>
        private const uint TX__DOLLAR____AnalogSerialOutput__ = 0; 
        private const uint METADATA1__DOLLAR____AnalogSerialOutput__ = 1; 
        private const uint METADATA2__DOLLAR____AnalogSerialOutput__ = 13; 
        private const uint METADATA3__DOLLAR____AnalogSerialOutput__ = 25; 
        private const uint METADATA4__DOLLAR____AnalogSerialOutput__ = 37; 
        /// <summary>
        /// 49 + 12 = 61 and 61 + 32 = 93. These sums match the array sizes used in
        /// LogosSplusInitialize, so the two must change together.
        /// </summary>
        private const uint SOURCE_NAME__DOLLAR____AnalogSerialOutput__ = 49; 
        private const uint REMOTE_SOURCE_NAME__DOLLAR____AnalogSerialOutput__ = 61; 
        private const uint ZONE_NAME__DOLLAR____AnalogSerialOutput__ = 93; 
        /// <summary>
        /// Digital outputs: ninety-six power states at 0..95, then ninety-six mute states at
        /// 96..191.
        /// </summary>
        private const uint POWER_STATE__DigitalOutput__ = 0; 
        private const uint MUTE_STATE__DigitalOutput__ = 96; 
        /// <summary>
        /// Analog outputs continue after the zone names end at 188, so CURRENT_SOURCE covers
        /// 189..284 and each following 96-wide block starts 96 joins later, through CURRENT_BALANCE
        /// at 573..668.
        /// </summary>
        private const uint CURRENT_SOURCE__AnalogSerialOutput__ = 189; 
        private const uint CURRENT_VOLUME__AnalogSerialOutput__ = 285; 
        private const uint CURRENT_BASS__AnalogSerialOutput__ = 381; 
        private const uint CURRENT_TREBLE__AnalogSerialOutput__ = 477; 
        private const uint CURRENT_BALANCE__AnalogSerialOutput__ = 573; 
        /// <summary>
        /// Receive buffer of up to 16384 characters. The change handler removes complete lines
        /// only, so a partial line stays here until its line feed arrives and a later change event
        /// picks it up.
        /// </summary>
        private Crestron.Logos.SplusObjects.BufferInput RX__DOLLAR__;
        /// <summary>
        /// Text per source slot 1..12. A change is hex-encoded and sent as metadata item 00. The
        /// next three arrays send items 01, 02 and 03.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> SET_METADATA1__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> SET_METADATA2__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> SET_METADATA3__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> SET_METADATA4__DOLLAR__;
        /// <summary>
        /// Single inputs: debug level, full query, all power on or off, and metadata replay. Each
        /// has its own handler registered near the end of LogosSplusInitialize.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalInput DEBUG_ENABLED;
        private Crestron.Logos.SplusObjects.DigitalInput INITIALIZE;
        private Crestron.Logos.SplusObjects.DigitalInput ALL_ON;
        private Crestron.Logos.SplusObjects.DigitalInput ALL_OFF;
        private Crestron.Logos.SplusObjects.DigitalInput REFRESH_SOURCE_METADATA;
        /// <summary>
        /// All-zone source selection. An input's 1-based slot is a source number. The remote
        /// variant adds 31 to it, so its thirty-two inputs address sources 32..63.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> ALL_ZONES_TO_SOURCE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> ALL_ZONES_TO_REMOTE_SOURCE;
        /// <summary>
        /// Per-zone inputs, indexed 1..96 by positional zone. Every handler converts the index with
        /// TRUEZONEVALUE before putting it into a command, so the join order never has to match the
        /// device's zone numbering.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> SELECT_SOURCE_NOW;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> POWER_ON;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> POWER_OFF;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> POWER_TOGGLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> MUTE_ON;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> MUTE_OFF;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> MUTE_TOGGLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> VOLUME_UP;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> VOLUME_DOWN;
        /// <summary>
        /// Per-zone levels. Volume is sent unchanged. Bass, treble and balance are re-centred into
        /// signed bytes before sending. SET_SOURCE holds a source number that goes through
        /// GITRUESOURCETOSOURCEINDEX.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SET_VOLUME;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SET_BASS;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SET_TREBLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SET_BALANCE;
        /// <summary>
        /// Besides SET_SOURCE_OnChange_24, SELECT_SOURCE_NOW also reads these values, so a source
        /// can be re-sent by a push without the level changing.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> SET_SOURCE;
        /// <summary>
        /// Single command output. DOCOMMAND is the only writer, so every line sent carries the CR
        /// LF it appends.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput TX__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> METADATA1__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> METADATA2__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> METADATA3__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> METADATA4__DOLLAR__;
        /// <summary>
        /// Name and metadata outputs are indexed by source number, either from the index table or,
        /// for remote names, from the first payload byte plus 1.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> SOURCE_NAME__DOLLAR__;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> REMOTE_SOURCE_NAME__DOLLAR__;
        /// <summary>
        /// Zone name outputs are indexed by positional zone, taken from POSITIONALZONEVALUE of the
        /// reply's zone field.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringOutput> ZONE_NAME__DOLLAR__;
        /// <summary>
        /// State and level feedback is also indexed by positional zone, so output k reports the
        /// same zone that input k controls.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> POWER_STATE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> MUTE_STATE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> CURRENT_SOURCE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> CURRENT_VOLUME;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> CURRENT_BASS;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> CURRENT_TREBLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> CURRENT_BALANCE;
        /// <summary>
        /// Set while the receive handler is draining RX$. A change event that arrives meanwhile
        /// returns without gathering, and the running loop picks up its data.
        /// </summary>
        ushort GIBUFFERACTIVE = 0;
        /// <summary>
        /// Copy of DEBUG_ENABLED, read at start-up and on every change. When it is nonzero, the
        /// parsers emit their Trace lines.
        /// </summary>
        ushort DEBUG = 0;
        /// <summary>
        /// Holds the line being parsed. It is sized like RX$ so a single line as long as the whole
        /// buffer still fits, and Gather refills it on each pass of the receive loop.
        /// </summary>
        CrestronString GSINFORPARSE__DOLLAR__;
        /// <summary>
        /// Line delimiter for Gather and Find. FunctionMain sets it to a single line feed, so a
        /// carriage return before it stays in each gathered line, where the parsers use it as the
        /// payload end.
        /// </summary>
        CrestronString GSNEWLINE__DOLLAR__;
        /// <summary>
        /// Last metadata text per source for item 00, slots 1..12 of 13. The parser writes here and
        /// to METADATA1$ together, so REFRESH_SOURCE_METADATA can replay it later.
        /// </summary>
        CrestronString [] METADATA1STORAGE__DOLLAR__;
        
        CrestronString [] METADATA2STORAGE__DOLLAR__;
        
        CrestronString [] METADATA3STORAGE__DOLLAR__;
        
        CrestronString [] METADATA4STORAGE__DOLLAR__;
        
    /// <summary>
    /// Maps a source index from a reply, after its top bit is masked off, to the source number used
    /// on the joins. Entries 0..11 are a fixed permutation onto 1..12, entries 32..63 map to
    /// themselves, and the other entries stay 0.
    /// </summary>
    ushort [] GISOURCEINDEXTOTRUESOURCE;
    /// <summary>
    /// Inverse of the table above for sources 1..12 and 32..63, used whenever a join source number
    /// is sent. Source 4 gives index 3, and index 3 gives back 4.
    /// </summary>
    ushort [] GITRUESOURCETOSOURCEINDEX;
    /// <summary>
    /// Zero until PARSEFORZONES has requested source details. FunctionMain and INIT clear it, so
    /// the next reply for a single zone asks again.
    /// </summary>
    ushort GIHASSOURCENAMES = 0;
    /// <summary>
    /// Holds no fields. It is created during initialisation and assigned to the base NVRAM member.
    /// </summary>
    SplusNVRAM _SplusNVRAM;
    /// <summary>
    /// Runs on each change of RX$ and drains it one line at a time. Each line goes to one of the
    /// two parsers by its header, and the loop repeats while a line feed remains.
    /// </summary>
    object RX__DOLLAR___OnChange_7 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 757;
        // Re-entry guard. If an earlier run is still looping, this event does nothing. The earlier
        // run checks the buffer again before it stops, so the new data is not lost.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GIBUFFERACTIVE == 0))  ) ) 
            { 
            __context__.SourceCodeLine = 759;
            GIBUFFERACTIVE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 761;
            do 
                { 
                __context__.SourceCodeLine = 763;
                // Gather waits for a line feed in RX$, then removes and returns everything up to
                // and including it. A reply such as 040328 followed by CR LF therefore arrives
                // whole, with both end characters.
                GSINFORPARSE__DOLLAR__  .UpdateValue ( Functions.Gather (GSNEWLINE__DOLLAR__ , RX__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 765;
                // Only the first two characters choose the parser, compared as text. 29, 46 and 4F
                // go to the source parser, and a line starting with anything else, including 47,
                // goes to the zone parser.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( Functions.Mid (GSINFORPARSE__DOLLAR__ , (int)( 1 ) , (int)( 2 ) ) , "29" ) == 0))  ) | Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( Functions.Mid (GSINFORPARSE__DOLLAR__ , (int)( 1 ) , (int)( 2 ) ) , "46" ) == 0))  ) ))) || Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.CompareStrings( Functions.Mid (GSINFORPARSE__DOLLAR__ , (int)( 1 ) , (int)( 2 ) ) , "4F" ) == 0))  ) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 767;
                    PARSEFORSOURCES (  __context__ , (CrestronString)( GSINFORPARSE__DOLLAR__ ) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 771;
                    PARSEFORZONES (  __context__ , (CrestronString)( GSINFORPARSE__DOLLAR__ ) ) ; 
                    } 
                
                // The loop continues while another line feed is still in RX$, which covers replies
                // that arrived during parsing. When none is left, any partial text waits for the
                // next change event.
                __context__.SourceCodeLine = 761;
                }
            while (!(Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( GSNEWLINE__DOLLAR__ , (CrestronString)( RX__DOLLAR__ ) ) == 0))  ) )); 
            __context__.SourceCodeLine = 776;
            // The flag is cleared here, and in the catch below when a parser throws inside the loop.
            GIBUFFERACTIVE = (ushort) ( 0 ) ; 
            } 
        
        
    }
    catch(Exception e) { GIBUFFERACTIVE = (ushort) ( 0 ) ; ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    // Returns the module object. The finally block above hands the event back to the framework
    // even when a parser threw.
    return this;
    
    }
    
    /// <summary>
    /// Sends metadata item 00 for the slot whose text changed, then queries it back. Slot 2 with
    /// text Hi maps to index 6, and STOH encodes the text, giving 46FF06004869 followed by
    /// 47FF0600.
    /// </summary>
    object SET_METADATA1__DOLLAR___OnChange_8 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        CrestronString GSSOURCE;
        // Two characters fit the padded index, since the table holds values no larger than 63,
        // which is two hex digits.
        GSSOURCE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        CrestronString SENDSTRING;
        // 200 characters is enough: 8 characters of fixed fields plus at most the 128 characters
        // STOH returns.
        SENDSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 826;
        // GetLastModifiedArrayIndex gives the 1-based slot of the input that changed, 1..12 here.
        // That slot is a source number and the table lookup on the next line needs it.
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 827;
        // GSSOURCE holds two characters, the padded source index. For example, source 1 maps to
        // index 5, which gives "05".
        GSSOURCE  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ I ] ) ))  ) ; 
        __context__.SourceCodeLine = 829;
        // Zone field FF addresses all zones, the same value INIT and the all-zone commands use.
        // The 00 after the index selects item 00, which the parser stores in METADATA1$.
        SENDSTRING  .UpdateValue ( "46FF" + GSSOURCE + "00" + STOH (  __context__ , SET_METADATA1__DOLLAR__ [ I ] )  ) ; 
        __context__.SourceCodeLine = 830;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        __context__.SourceCodeLine = 831;
        // The read-back request is the 47 form without text. GETSOURCEDETAILS sends the same form
        // with a real zone in place of FF.
        SENDSTRING  .UpdateValue ( "47FF" + GSSOURCE + "00"  ) ; 
        __context__.SourceCodeLine = 832;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Same sequence as the item-00 handler, but for metadata item 01, taken from SET_METADATA2$
    /// and echoed into METADATA2$ by the parser.
    /// </summary>
    object SET_METADATA2__DOLLAR___OnChange_9 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        CrestronString GSSOURCE;
        GSSOURCE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        CrestronString SENDSTRING;
        SENDSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 842;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 843;
        GSSOURCE  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ I ] ) ))  ) ; 
        __context__.SourceCodeLine = 845;
        // Only the item digits differ from the item-00 handler. The index lookup, encoding and
        // follow-up query are identical.
        SENDSTRING  .UpdateValue ( "46FF" + GSSOURCE + "01" + STOH (  __context__ , SET_METADATA2__DOLLAR__ [ I ] )  ) ; 
        __context__.SourceCodeLine = 846;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        __context__.SourceCodeLine = 847;
        SENDSTRING  .UpdateValue ( "47FF" + GSSOURCE + "01"  ) ; 
        __context__.SourceCodeLine = 848;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Item 02 version of the same set-then-query sequence, fed by SET_METADATA3$.
    /// </summary>
    object SET_METADATA3__DOLLAR___OnChange_10 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        CrestronString GSSOURCE;
        GSSOURCE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        CrestronString SENDSTRING;
        SENDSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 859;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 860;
        GSSOURCE  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ I ] ) ))  ) ; 
        __context__.SourceCodeLine = 862;
        SENDSTRING  .UpdateValue ( "46FF" + GSSOURCE + "02" + STOH (  __context__ , SET_METADATA3__DOLLAR__ [ I ] )  ) ; 
        __context__.SourceCodeLine = 863;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        __context__.SourceCodeLine = 864;
        SENDSTRING  .UpdateValue ( "47FF" + GSSOURCE + "02"  ) ; 
        __context__.SourceCodeLine = 865;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Item 03 version of the same sequence, fed by SET_METADATA4$. Together the four handlers
    /// cover the four METADATA$ arrays the parser fills.
    /// </summary>
    object SET_METADATA4__DOLLAR___OnChange_11 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        CrestronString GSSOURCE;
        GSSOURCE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        CrestronString SENDSTRING;
        SENDSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        __context__.SourceCodeLine = 876;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 877;
        GSSOURCE  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ I ] ) ))  ) ; 
        __context__.SourceCodeLine = 879;
        SENDSTRING  .UpdateValue ( "46FF" + GSSOURCE + "03" + STOH (  __context__ , SET_METADATA4__DOLLAR__ [ I ] )  ) ; 
        __context__.SourceCodeLine = 880;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        __context__.SourceCodeLine = 881;
        SENDSTRING  .UpdateValue ( "47FF" + GSSOURCE + "03"  ) ; 
        __context__.SourceCodeLine = 882;
        
        DOCOMMAND (  __context__ , (CrestronString)( SENDSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Powers one zone on, then queries its power state. For zone 37, TRUEZONEVALUE gives 0x85, so
    /// the text is 018501, CR LF, 0185.
    /// </summary>
    object POWER_ON_OnPush_12 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        // Twelve characters hold exactly two commands: 6 for the set, 2 for the inner CR LF and 4
        // for the query.
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 890;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 892;
        // The embedded CR LF splits the write into two command lines. DOCOMMAND adds only the
        // final line end.
        TXSTRING  .UpdateValue ( "01" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "01" + "\r\n"  ) ; 
        __context__.SourceCodeLine = 893;
        // The query repeats code 01 and the zone without a value. Its reply reaches PARSEFORZONES
        // case 1, which updates POWER_STATE.
        TXSTRING  .UpdateValue ( TXSTRING + "01" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 894;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Same two-command pattern as POWER_ON, with value 00 in place of 01.
    /// </summary>
    object POWER_OFF_OnPush_13 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 903;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 905;
        TXSTRING  .UpdateValue ( "01" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "00" + "\r\n"  ) ; 
        __context__.SourceCodeLine = 906;
        TXSTRING  .UpdateValue ( TXSTRING + "01" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 907;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Same pattern with value 04. The actual state comes back only through the follow-up query,
    /// because this handler does not track power itself.
    /// </summary>
    object POWER_TOGGLE_OnPush_14 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 915;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 917;
        TXSTRING  .UpdateValue ( "01" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "04" + "\r\n"  ) ; 
        __context__.SourceCodeLine = 918;
        TXSTRING  .UpdateValue ( TXSTRING + "01" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 919;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Mute commands use code 02. This handler sends 01, and the parser inverts the reply, so a
    /// read-back of 01 clears MUTE_STATE.
    /// </summary>
    object MUTE_OFF_OnPush_15 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 927;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 929;
        TXSTRING  .UpdateValue ( "02" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "01" + "\r\n"  ) ; 
        __context__.SourceCodeLine = 930;
        TXSTRING  .UpdateValue ( TXSTRING + "02" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 931;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Sends value 00 with code 02. PARSEFORZONES applies Not to the reply, so a read-back of 00
    /// sets MUTE_STATE to 1.
    /// </summary>
    object MUTE_ON_OnPush_16 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 940;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 942;
        TXSTRING  .UpdateValue ( "02" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "00" + "\r\n"  ) ; 
        __context__.SourceCodeLine = 943;
        TXSTRING  .UpdateValue ( TXSTRING + "02" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 944;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Sends value 02 with code 02, then queries. The resulting state is known only from the reply
    /// the parser inverts.
    /// </summary>
    object MUTE_TOGGLE_OnPush_17 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 952;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 954;
        TXSTRING  .UpdateValue ( "02" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "02" + "\r\n"  ) ; 
        __context__.SourceCodeLine = 955;
        TXSTRING  .UpdateValue ( TXSTRING + "02" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 956;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Steps the zone's volume with code 11, then queries level code 04, so CURRENT_VOLUME follows
    /// the new level. No value is sent, so the text is 10 characters, which is exactly the buffer
    /// size.
    /// </summary>
    object VOLUME_UP_OnPush_18 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        
        __context__.SourceCodeLine = 964;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 966;
        // 11 plus zone plus CR LF is 6 characters, and 04 plus zone is 4 more. For zone 5 the text
        // is 1105, CR LF, 0405.
        TXSTRING  .UpdateValue ( "11" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "\r\n"  ) ; 
        __context__.SourceCodeLine = 967;
        TXSTRING  .UpdateValue ( TXSTRING + "04" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 968;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Same as VOLUME_UP with step code 12. The query that follows is still code 04, the level
    /// code.
    /// </summary>
    object VOLUME_DOWN_OnPush_19 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString TXSTRING;
        TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        
        __context__.SourceCodeLine = 976;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 978;
        TXSTRING  .UpdateValue ( "12" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + "\r\n"  ) ; 
        __context__.SourceCodeLine = 979;
        TXSTRING  .UpdateValue ( TXSTRING + "04" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 980;
        
        DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Sends the analog value as a raw hex level with code 04 and reads it back. Levels 0..255 stay
    /// within two hex digits, which the 12-character buffer needs.
    /// </summary>
    object SET_VOLUME_OnChange_20 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString GSTEMP;
        GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 988;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 990;
        // Zone 3 at level 40 gives 040328, CR LF, 0403: 8 + 4 = 12 characters, filling the buffer
        // exactly.
        GSTEMP  .UpdateValue ( "04" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + HEXPAD (  __context__ , Functions.ItoHex( (int) ( SET_VOLUME[ I ] .UshortValue ) )) + "\r\n"  ) ; 
        __context__.SourceCodeLine = 991;
        GSTEMP  .UpdateValue ( GSTEMP + "04" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 992;
        
        DOCOMMAND (  __context__ , (CrestronString)( GSTEMP ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Code 05. UNTWELVETOTWELVE turns the 0..24 level into a signed byte centred on 12, so 5 is
    /// sent as 249 (F9) and 12 as 00.
    /// </summary>
    object SET_BASS_OnChange_21 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString GSTEMP;
        GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 1000;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1002;
        // The converted value is always in 0..255, because negative results are wrapped by adding
        // 256, so HEXPAD returns two digits.
        GSTEMP  .UpdateValue ( "05" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + HEXPAD (  __context__ , Functions.ItoHex( (int) ( UNTWELVETOTWELVE (  __context__ , (ushort)( SET_BASS[ I ] .UshortValue ) ) ) )) + "\r\n"  ) ; 
        __context__.SourceCodeLine = 1003;
        GSTEMP  .UpdateValue ( GSTEMP + "05" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 1004;
        
        DOCOMMAND (  __context__ , (CrestronString)( GSTEMP ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Code 06, with the same 0..24 mapping as bass. TWELVETOTWELVE reverses it when the query
    /// reply arrives.
    /// </summary>
    object SET_TREBLE_OnChange_22 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString GSTEMP;
        GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 1012;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1014;
        GSTEMP  .UpdateValue ( "06" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + HEXPAD (  __context__ , Functions.ItoHex( (int) ( UNTWELVETOTWELVE (  __context__ , (ushort)( SET_TREBLE[ I ] .UshortValue ) ) ) )) + "\r\n"  ) ; 
        __context__.SourceCodeLine = 1015;
        GSTEMP  .UpdateValue ( GSTEMP + "06" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 1016;
        
        DOCOMMAND (  __context__ , (CrestronString)( GSTEMP ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Code 07. UNTWENTYTOTWENTY centres 0..40 on 20, so 10 is sent as 246 and 30 as 10.
    /// </summary>
    object SET_BALANCE_OnChange_23 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString GSTEMP;
        GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        __context__.SourceCodeLine = 1024;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1026;
        // Same two-command layout as bass and treble. Only the code and the wrap range differ.
        GSTEMP  .UpdateValue ( "07" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) )) + HEXPAD (  __context__ , Functions.ItoHex( (int) ( UNTWENTYTOTWENTY (  __context__ , (ushort)( SET_BALANCE[ I ] .UshortValue ) ) ) )) + "\r\n"  ) ; 
        __context__.SourceCodeLine = 1027;
        GSTEMP  .UpdateValue ( GSTEMP + "07" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 1028;
        
        DOCOMMAND (  __context__ , (CrestronString)( GSTEMP ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Routes one zone to the source number on its analog input with code 03, then queries the
    /// zone's source. Source 4 on zone 5 gives 030503, CR LF, 0305.
    /// </summary>
    object SET_SOURCE_OnChange_24 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        
        CrestronString GSTEMP;
        GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
        
        CrestronString GSZONE;
        GSZONE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        
        CrestronString GSSOURCE;
        GSSOURCE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        
        __context__.SourceCodeLine = 1038;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 1039;
        // The Trace calls in this handler are not gated by DEBUG, unlike those in the parsers, so
        // they print on every change.
        Trace( "position: {0:d}", (short)I); 
        __context__.SourceCodeLine = 1040;
        // The zone field is built once and reused for both the set command and the query.
        GSZONE  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( I ) ) ) ))  ) ; 
        __context__.SourceCodeLine = 1041;
        Trace( "zone: {0}", GSZONE ); 
        __context__.SourceCodeLine = 1042;
        // The analog value indexes the 65-entry table directly, so it must stay within 0..64.
        // Values 0 and 13..31 have no entry set and send 00.
        GSSOURCE  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ SET_SOURCE[ I ] .UshortValue ] ) ))  ) ; 
        __context__.SourceCodeLine = 1043;
        Trace( "source: {0}", GSSOURCE ); 
        __context__.SourceCodeLine = 1045;
        // 03, zone and source take 6 characters, CR LF 2 more, and the query 4, which matches the
        // 12-character buffer.
        GSTEMP  .UpdateValue ( "03" + GSZONE + GSSOURCE + "\r\n"  ) ; 
        __context__.SourceCodeLine = 1046;
        GSTEMP  .UpdateValue ( GSTEMP + "03" + GSZONE  ) ; 
        __context__.SourceCodeLine = 1048;
        Trace( "{0}", GSTEMP ); 
        __context__.SourceCodeLine = 1049;
        
        DOCOMMAND (  __context__ , (CrestronString)( GSTEMP ) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Keeps DEBUG in step with the input, so the parser traces can be switched on and off at run
    /// time.
    /// </summary>
    object DEBUG_ENABLED_OnChange_25 ( Object __EventInfo__ )
    {
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 1054;
        DEBUG = (ushort) ( DEBUG_ENABLED  .Value ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    
    /// <summary>
    /// Runs once at start-up. It sets the line delimiter, fills both source tables, clears the
    /// flags and reads the debug input. It sends nothing to the device; the first traffic comes
    /// from a push, a level change or a reply.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 1104;
            __context__.SourceCodeLine = 1107;
            __context__.SourceCodeLine = 1109;
            // A single line feed splits RX$ into lines. The carriage return before it stays in
            // each line and ends the payload loops.
            GSNEWLINE__DOLLAR__  .UpdateValue ( "\n"  ) ; 
            __context__.SourceCodeLine = 1112;
            // Index-to-source table. Indexes 0..11 map to 5, 6, 7, 4, 8, 1, 2, 3, 9, 10, 11 and
            // 12, and indexes 32..63 below map to themselves.
            GISOURCEINDEXTOTRUESOURCE [ (int)( 0) ]  = (ushort) ( 5 ) ; 
            __context__.SourceCodeLine = 1113;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 1) ]  = (ushort) ( 6 ) ; 
            __context__.SourceCodeLine = 1114;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 2) ]  = (ushort) ( 7 ) ; 
            __context__.SourceCodeLine = 1115;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 3) ]  = (ushort) ( 4 ) ; 
            __context__.SourceCodeLine = 1116;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 4) ]  = (ushort) ( 8 ) ; 
            __context__.SourceCodeLine = 1117;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 5) ]  = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1118;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 6) ]  = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 1119;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 7) ]  = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 1120;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 8) ]  = (ushort) ( 9 ) ; 
            __context__.SourceCodeLine = 1121;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 9) ]  = (ushort) ( 10 ) ; 
            __context__.SourceCodeLine = 1122;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 10) ]  = (ushort) ( 11 ) ; 
            __context__.SourceCodeLine = 1123;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 11) ]  = (ushort) ( 12 ) ; 
            __context__.SourceCodeLine = 1124;
            // Identity entries keep 32..63 unchanged in both directions.
            // ALL_ZONES_TO_REMOTE_SOURCE relies on them after adding 31 to its slot.
            GISOURCEINDEXTOTRUESOURCE [ (int)( 32) ]  = (ushort) ( 32 ) ; 
            __context__.SourceCodeLine = 1125;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 33) ]  = (ushort) ( 33 ) ; 
            __context__.SourceCodeLine = 1126;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 34) ]  = (ushort) ( 34 ) ; 
            __context__.SourceCodeLine = 1127;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 35) ]  = (ushort) ( 35 ) ; 
            __context__.SourceCodeLine = 1128;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 36) ]  = (ushort) ( 36 ) ; 
            __context__.SourceCodeLine = 1129;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 37) ]  = (ushort) ( 37 ) ; 
            __context__.SourceCodeLine = 1130;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 38) ]  = (ushort) ( 38 ) ; 
            __context__.SourceCodeLine = 1131;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 39) ]  = (ushort) ( 39 ) ; 
            __context__.SourceCodeLine = 1132;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 40) ]  = (ushort) ( 40 ) ; 
            __context__.SourceCodeLine = 1133;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 41) ]  = (ushort) ( 41 ) ; 
            __context__.SourceCodeLine = 1134;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 42) ]  = (ushort) ( 42 ) ; 
            __context__.SourceCodeLine = 1135;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 43) ]  = (ushort) ( 43 ) ; 
            __context__.SourceCodeLine = 1136;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 44) ]  = (ushort) ( 44 ) ; 
            __context__.SourceCodeLine = 1137;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 45) ]  = (ushort) ( 45 ) ; 
            __context__.SourceCodeLine = 1138;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 46) ]  = (ushort) ( 46 ) ; 
            __context__.SourceCodeLine = 1139;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 47) ]  = (ushort) ( 47 ) ; 
            __context__.SourceCodeLine = 1140;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 48) ]  = (ushort) ( 48 ) ; 
            __context__.SourceCodeLine = 1141;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 49) ]  = (ushort) ( 49 ) ; 
            __context__.SourceCodeLine = 1142;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 50) ]  = (ushort) ( 50 ) ; 
            __context__.SourceCodeLine = 1143;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 51) ]  = (ushort) ( 51 ) ; 
            __context__.SourceCodeLine = 1144;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 52) ]  = (ushort) ( 52 ) ; 
            __context__.SourceCodeLine = 1145;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 53) ]  = (ushort) ( 53 ) ; 
            __context__.SourceCodeLine = 1146;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 54) ]  = (ushort) ( 54 ) ; 
            __context__.SourceCodeLine = 1147;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 55) ]  = (ushort) ( 55 ) ; 
            __context__.SourceCodeLine = 1148;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 56) ]  = (ushort) ( 56 ) ; 
            __context__.SourceCodeLine = 1149;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 57) ]  = (ushort) ( 57 ) ; 
            __context__.SourceCodeLine = 1150;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 58) ]  = (ushort) ( 58 ) ; 
            __context__.SourceCodeLine = 1151;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 59) ]  = (ushort) ( 59 ) ; 
            __context__.SourceCodeLine = 1152;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 60) ]  = (ushort) ( 60 ) ; 
            __context__.SourceCodeLine = 1153;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 61) ]  = (ushort) ( 61 ) ; 
            __context__.SourceCodeLine = 1154;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 62) ]  = (ushort) ( 62 ) ; 
            __context__.SourceCodeLine = 1155;
            GISOURCEINDEXTOTRUESOURCE [ (int)( 63) ]  = (ushort) ( 63 ) ; 
            __context__.SourceCodeLine = 1157;
            // Source-to-index table, the inverse of the one above. Source 1 gives 5 because index
            // 5 gives 1, and source 8 gives 4 because index 4 gives 8.
            GITRUESOURCETOSOURCEINDEX [ (int)( 1) ]  = (ushort) ( 5 ) ; 
            __context__.SourceCodeLine = 1158;
            GITRUESOURCETOSOURCEINDEX [ (int)( 2) ]  = (ushort) ( 6 ) ; 
            __context__.SourceCodeLine = 1159;
            GITRUESOURCETOSOURCEINDEX [ (int)( 3) ]  = (ushort) ( 7 ) ; 
            __context__.SourceCodeLine = 1160;
            GITRUESOURCETOSOURCEINDEX [ (int)( 4) ]  = (ushort) ( 3 ) ; 
            __context__.SourceCodeLine = 1161;
            GITRUESOURCETOSOURCEINDEX [ (int)( 5) ]  = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1162;
            GITRUESOURCETOSOURCEINDEX [ (int)( 6) ]  = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1163;
            GITRUESOURCETOSOURCEINDEX [ (int)( 7) ]  = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 1164;
            GITRUESOURCETOSOURCEINDEX [ (int)( 8) ]  = (ushort) ( 4 ) ; 
            __context__.SourceCodeLine = 1165;
            GITRUESOURCETOSOURCEINDEX [ (int)( 9) ]  = (ushort) ( 8 ) ; 
            __context__.SourceCodeLine = 1166;
            GITRUESOURCETOSOURCEINDEX [ (int)( 10) ]  = (ushort) ( 9 ) ; 
            __context__.SourceCodeLine = 1167;
            GITRUESOURCETOSOURCEINDEX [ (int)( 11) ]  = (ushort) ( 10 ) ; 
            __context__.SourceCodeLine = 1168;
            GITRUESOURCETOSOURCEINDEX [ (int)( 12) ]  = (ushort) ( 11 ) ; 
            __context__.SourceCodeLine = 1169;
            // Same identity range as in the first table, so remote sources pass through both
            // lookups unchanged.
            GITRUESOURCETOSOURCEINDEX [ (int)( 32) ]  = (ushort) ( 32 ) ; 
            __context__.SourceCodeLine = 1170;
            GITRUESOURCETOSOURCEINDEX [ (int)( 33) ]  = (ushort) ( 33 ) ; 
            __context__.SourceCodeLine = 1171;
            GITRUESOURCETOSOURCEINDEX [ (int)( 34) ]  = (ushort) ( 34 ) ; 
            __context__.SourceCodeLine = 1172;
            GITRUESOURCETOSOURCEINDEX [ (int)( 35) ]  = (ushort) ( 35 ) ; 
            __context__.SourceCodeLine = 1173;
            GITRUESOURCETOSOURCEINDEX [ (int)( 36) ]  = (ushort) ( 36 ) ; 
            __context__.SourceCodeLine = 1174;
            GITRUESOURCETOSOURCEINDEX [ (int)( 37) ]  = (ushort) ( 37 ) ; 
            __context__.SourceCodeLine = 1175;
            GITRUESOURCETOSOURCEINDEX [ (int)( 38) ]  = (ushort) ( 38 ) ; 
            __context__.SourceCodeLine = 1176;
            GITRUESOURCETOSOURCEINDEX [ (int)( 39) ]  = (ushort) ( 39 ) ; 
            __context__.SourceCodeLine = 1177;
            GITRUESOURCETOSOURCEINDEX [ (int)( 40) ]  = (ushort) ( 40 ) ; 
            __context__.SourceCodeLine = 1178;
            GITRUESOURCETOSOURCEINDEX [ (int)( 41) ]  = (ushort) ( 41 ) ; 
            __context__.SourceCodeLine = 1179;
            GITRUESOURCETOSOURCEINDEX [ (int)( 42) ]  = (ushort) ( 42 ) ; 
            __context__.SourceCodeLine = 1180;
            GITRUESOURCETOSOURCEINDEX [ (int)( 43) ]  = (ushort) ( 43 ) ; 
            __context__.SourceCodeLine = 1181;
            GITRUESOURCETOSOURCEINDEX [ (int)( 44) ]  = (ushort) ( 44 ) ; 
            __context__.SourceCodeLine = 1182;
            GITRUESOURCETOSOURCEINDEX [ (int)( 45) ]  = (ushort) ( 45 ) ; 
            __context__.SourceCodeLine = 1183;
            GITRUESOURCETOSOURCEINDEX [ (int)( 46) ]  = (ushort) ( 46 ) ; 
            __context__.SourceCodeLine = 1184;
            GITRUESOURCETOSOURCEINDEX [ (int)( 47) ]  = (ushort) ( 47 ) ; 
            __context__.SourceCodeLine = 1185;
            GITRUESOURCETOSOURCEINDEX [ (int)( 48) ]  = (ushort) ( 48 ) ; 
            __context__.SourceCodeLine = 1186;
            GITRUESOURCETOSOURCEINDEX [ (int)( 49) ]  = (ushort) ( 49 ) ; 
            __context__.SourceCodeLine = 1187;
            GITRUESOURCETOSOURCEINDEX [ (int)( 50) ]  = (ushort) ( 50 ) ; 
            __context__.SourceCodeLine = 1188;
            GITRUESOURCETOSOURCEINDEX [ (int)( 51) ]  = (ushort) ( 51 ) ; 
            __context__.SourceCodeLine = 1189;
            GITRUESOURCETOSOURCEINDEX [ (int)( 52) ]  = (ushort) ( 52 ) ; 
            __context__.SourceCodeLine = 1190;
            GITRUESOURCETOSOURCEINDEX [ (int)( 53) ]  = (ushort) ( 53 ) ; 
            __context__.SourceCodeLine = 1191;
            GITRUESOURCETOSOURCEINDEX [ (int)( 54) ]  = (ushort) ( 54 ) ; 
            __context__.SourceCodeLine = 1192;
            GITRUESOURCETOSOURCEINDEX [ (int)( 55) ]  = (ushort) ( 55 ) ; 
            __context__.SourceCodeLine = 1193;
            GITRUESOURCETOSOURCEINDEX [ (int)( 56) ]  = (ushort) ( 56 ) ; 
            __context__.SourceCodeLine = 1194;
            GITRUESOURCETOSOURCEINDEX [ (int)( 57) ]  = (ushort) ( 57 ) ; 
            __context__.SourceCodeLine = 1195;
            GITRUESOURCETOSOURCEINDEX [ (int)( 58) ]  = (ushort) ( 58 ) ; 
            __context__.SourceCodeLine = 1196;
            GITRUESOURCETOSOURCEINDEX [ (int)( 59) ]  = (ushort) ( 59 ) ; 
            __context__.SourceCodeLine = 1197;
            GITRUESOURCETOSOURCEINDEX [ (int)( 60) ]  = (ushort) ( 60 ) ; 
            __context__.SourceCodeLine = 1198;
            GITRUESOURCETOSOURCEINDEX [ (int)( 61) ]  = (ushort) ( 61 ) ; 
            __context__.SourceCodeLine = 1199;
            GITRUESOURCETOSOURCEINDEX [ (int)( 62) ]  = (ushort) ( 62 ) ; 
            __context__.SourceCodeLine = 1200;
            GITRUESOURCETOSOURCEINDEX [ (int)( 63) ]  = (ushort) ( 63 ) ; 
            __context__.SourceCodeLine = 1202;
            // Both flags start clear: no receive pass is running, and source details have not yet
            // been requested.
            GIBUFFERACTIVE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1203;
            GIHASSOURCENAMES = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1204;
            // Reads the current debug level here, because the change handler fires only on later
            // changes.
            DEBUG = (ushort) ( DEBUG_ENABLED  .Value ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        }
        
        /// <summary>
        /// Left-pads hex text with one zero when its length is odd, so ItoHex(5) = 5 becomes 05 and
        /// a three-digit 100 becomes 0100. Even lengths, including empty text, are returned as they
        /// are.
        /// </summary>
        private CrestronString HEXPAD (  SplusExecutionContext __context__, CrestronString VALUE__DOLLAR__ )
            { 
            CrestronString RTNSTRING;
            RTNSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
            
            
            __context__.SourceCodeLine = 171;
            // Only odd lengths get a zero, so the result always has an even number of digits and
            // splits cleanly into byte pairs.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Mod( Functions.Length( VALUE__DOLLAR__ ) , (int)( 2 ) ) == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 172;
                RTNSTRING  .UpdateValue ( "0" + VALUE__DOLLAR__  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 174;
                RTNSTRING  .UpdateValue ( VALUE__DOLLAR__  ) ; 
                }
            
            __context__.SourceCodeLine = 177;
            return ( RTNSTRING ) ; 
            
            }
            
        /// <summary>
        /// Writes one command to TX$ with CR LF appended. Callers that pack two commands into one
        /// string add the inner CR LF themselves.
        /// </summary>
        private void DOCOMMAND (  SplusExecutionContext __context__, CrestronString CMD__DOLLAR__ ) 
            { 
            __context__.SourceCodeLine = 183;
            TX__DOLLAR__  .UpdateValue ( CMD__DOLLAR__ + "\r" + "\n"  ) ; 
            
            }
            
        /// <summary>
        /// Returns the hex of the first character's byte value, padded to two digits, so a string
        /// starting with A gives 41.
        /// </summary>
        private CrestronString CTOH2 (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 188;
            return ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( Byte( IN__DOLLAR__ , (int)( 1 ) ) ) )) ) ; 
            
            }
            
        /// <summary>
        /// Hex-encodes text: each byte becomes two digits, in order. Hi gives 4869, and empty text
        /// gives empty text. The 128-character result holds the encoding of 64 bytes.
        /// </summary>
        private CrestronString STOH (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            ushort I = 0;
            ushort J = 0;
            
            
            CrestronString RTNSTR;
            // Starts empty, and each pass appends one byte's two digits.
            RTNSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            CrestronString TEMPSTR;
            TEMPSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            __context__.SourceCodeLine = 197;
            RTNSTR  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 199;
            // The loop runs over positions 1..length, because Byte counts from 1. For length 0 the
            // range is empty and nothing is appended.
            J = (ushort) ( Functions.Length( IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 201;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)J; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 204;
                // HEXPAD keeps single-digit bytes such as 0x0A at two characters, so the decoder
                // can split the result into pairs.
                TEMPSTR  .UpdateValue ( HEXPAD (  __context__ , Functions.ItoHex( (int) ( Byte( IN__DOLLAR__ , (int)( I ) ) ) ))  ) ; 
                __context__.SourceCodeLine = 205;
                RTNSTR  .UpdateValue ( RTNSTR + TEMPSTR  ) ; 
                __context__.SourceCodeLine = 201;
                } 
            
                
            __context__.SourceCodeLine = 208;
            return ( RTNSTR ) ; 
            
            }
            
        /// <summary>
        /// Turns one hex pair into the character with that byte value, so 41 gives A.
        /// </summary>
        private CrestronString HTOC (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            
            
            CrestronString RTNSTR;
            RTNSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, this );
            
            
            __context__.SourceCodeLine = 215;
            // The one-character result holds a single byte, which is exactly what one pair of hex
            // digits decodes to.
            RTNSTR  .UpdateValue ( Functions.Chr (  (int) ( Functions.HextoI( IN__DOLLAR__ ) ) )  ) ; 
            __context__.SourceCodeLine = 216;
            return ( RTNSTR ) ; 
            
            }
            
        /// <summary>
        /// Decodes hex text two digits at a time, the inverse of STOH, so 4142 gives AB. Every
        /// caller checks that the text is not empty before calling.
        /// </summary>
        private CrestronString HTOS (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            ushort I = 0;
            
            
            CrestronString RTNSTR;
            RTNSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
            
            CrestronString TMPSTR;
            TMPSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            __context__.SourceCodeLine = 226;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            // The end value is fixed from the starting length, while each pass removes two
            // characters from the front and the counter steps by 2. For length 4 the passes are I
            // = 0 and 2, reading 41 and then 42. With an odd length, the last pass gets one digit.
            ushort __FN_FOREND_VAL__1 = (ushort) ( (Functions.Length( IN__DOLLAR__ ) - 1) ); 
            int __FN_FORSTEP_VAL__1 = (int)2; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 227;
                TMPSTR  .UpdateValue ( Functions.Remove (2, IN__DOLLAR__)  ) ; 
                __context__.SourceCodeLine = 228;
                // Skips an empty piece, which occurs only after the text has run out.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TMPSTR != ""))  ) ) 
                    {
                    __context__.SourceCodeLine = 229;
                    RTNSTR  .UpdateValue ( RTNSTR + HTOC (  __context__ , TMPSTR)  ) ; 
                    }
                
                __context__.SourceCodeLine = 226;
                }
            
                
            __context__.SourceCodeLine = 233;
            return ( RTNSTR ) ; 
            
            }
            
        /// <summary>
        /// Turns a bass or treble byte read from a reply into the panel value. Bytes 0..12 return
        /// 12..24. Bytes 244..255 return 0..11. For example, 0xF9 = 249 returns 5. Any other byte
        /// returns 0.
        /// </summary>
        private ushort TWELVETOTWELVE (  SplusExecutionContext __context__, ushort VALUE ) 
            { 
            
            __context__.SourceCodeLine = 237;
            // VALUE is unsigned, so the >= 0 test always holds and the check reduces to VALUE <=
            // 12. Bytes 13..243 pass both tests and reach the final return.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE >= 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE <= 12))  ) )) ) ) 
                {
                __context__.SourceCodeLine = 238;
                return (ushort)( (VALUE + 12)) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 239;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE >= 244))  ) ) 
                    {
                    __context__.SourceCodeLine = 240;
                    return (ushort)( (VALUE - 244)) ; 
                    }
                
                }
            
            
            return (ushort)( 0) ; 
            
            }
            
        /// <summary>
        /// Turns a balance byte read from a reply into the panel value. Bytes 0..20 return 20..40.
        /// Bytes 236..255 return 0..19. Any other byte returns 0.
        /// </summary>
        private ushort TWENTYTOTWENTY (  SplusExecutionContext __context__, ushort VALUE ) 
            { 
            
            __context__.SourceCodeLine = 245;
            // As in TWELVETOTWELVE, the lower bound always holds for an unsigned value.
            // UNTWENTYTOTWENTY produces these bytes on the sending side.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE >= 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE <= 20))  ) )) ) ) 
                {
                __context__.SourceCodeLine = 246;
                return (ushort)( (VALUE + 20)) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 247;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE >= 236))  ) ) 
                    {
                    __context__.SourceCodeLine = 248;
                    return (ushort)( (VALUE - 236)) ; 
                    }
                
                }
            
            
            return (ushort)( 0) ; 
            
            }
            
        /// <summary>
        /// Reverse of TWELVETOTWELVE. It subtracts 12 and wraps negative results into 244..255, so
        /// levels 0..24 become 244..255 and then 0..12. For 5, RTNINT is -7 and the result is 249.
        /// </summary>
        private ushort UNTWELVETOTWELVE (  SplusExecutionContext __context__, ushort VALUE ) 
            { 
            short RTNINT = 0;
            
            
            __context__.SourceCodeLine = 254;
            // The difference is taken as a signed short, so levels below 12 stay negative for the
            // test below.
            RTNINT = (short) ( (VALUE - 12) ) ; 
            __context__.SourceCodeLine = 256;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RTNINT >= 0))  ) ) 
                {
                __context__.SourceCodeLine = 257;
                return (ushort)( RTNINT) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 259;
                // Adding 256 gives the two's-complement byte, so -12 becomes 244 and -1 becomes
                // 255.
                return (ushort)( (256 + RTNINT)) ; 
                }
            
            
            }
            
        /// <summary>
        /// Reverse of TWENTYTOTWENTY. It subtracts 20 and wraps negatives by adding 256, so 0
        /// becomes 236, 20 becomes 0 and 40 becomes 20.
        /// </summary>
        private ushort UNTWENTYTOTWENTY (  SplusExecutionContext __context__, ushort VALUE ) 
            { 
            short RTNINT = 0;
            
            
            __context__.SourceCodeLine = 265;
            RTNINT = (short) ( (VALUE - 20) ) ; 
            __context__.SourceCodeLine = 267;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (RTNINT >= 0))  ) ) 
                {
                __context__.SourceCodeLine = 268;
                return (ushort)( RTNINT) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 270;
                return (ushort)( (256 + RTNINT)) ; 
                }
            
            
            }
            
        /// <summary>
        /// Maps a positional zone join index to the zone number used in commands. 1..31 pass
        /// through, 32..63 become 0x80 plus the offset from 32, 64 and above except 96 become 0xC0
        /// plus the offset from 64, and 96 becomes 0. For example, 37 gives 0x85 and 70 gives 0xC6.
        /// </summary>
        private ushort TRUEZONEVALUE (  SplusExecutionContext __context__, ushort ZONE ) 
            { 
            ushort RTNVALUE = 0;
            ushort GROUP = 0;
            ushort FC = 0;
            ushort ZF = 0;
            
            
            __context__.SourceCodeLine = 282;
            // Both bases come from hex text, giving 128 and 192.
            FC = (ushort) ( Functions.HextoI( "80") ) ; 
            __context__.SourceCodeLine = 283;
            ZF = (ushort) ( Functions.HextoI( "C0") ) ; 
            __context__.SourceCodeLine = 285;
            RTNVALUE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 286;
            GROUP = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 290;
            // 32..63 gives offsets 0..31 above 0x80, so 63 becomes 0x9F.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE >= 32))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE <= 63))  ) )) ) ) 
                { 
                __context__.SourceCodeLine = 291;
                GROUP = (ushort) ( (ZONE - 32) ) ; 
                __context__.SourceCodeLine = 292;
                RTNVALUE = (ushort) ( (RTNVALUE + FC) ) ; 
                __context__.SourceCodeLine = 293;
                RTNVALUE = (ushort) ( (RTNVALUE + GROUP) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 294;
                // From 64 up, offsets are added to 0xC0, so 95 gives 0xDF.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE >= 64))  ) ) 
                    {
                    __context__.SourceCodeLine = 295;
                    // Zone 96 skips this branch and keeps RTNVALUE at 0, the value
                    // POSITIONALZONEVALUE maps back to 96.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE != 96))  ) ) 
                        { 
                        __context__.SourceCodeLine = 296;
                        GROUP = (ushort) ( (ZONE - 64) ) ; 
                        __context__.SourceCodeLine = 297;
                        RTNVALUE = (ushort) ( (RTNVALUE + ZF) ) ; 
                        __context__.SourceCodeLine = 298;
                        RTNVALUE = (ushort) ( (RTNVALUE + GROUP) ) ; 
                        }
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 301;
                    // Zones below 32, including 0, are sent unchanged.
                    RTNVALUE = (ushort) ( ZONE ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 306;
            return (ushort)( RTNVALUE) ; 
            
            }
            
        /// <summary>
        /// Maps a zone number from a reply back to its 1..96 join index. 0xC0 and above give 64
        /// plus the offset, 0x80..0xBF give 32 plus the offset, 1..0x7F are kept, and 0 gives 96.
        /// For 0x85 = 133: 133 - 128 + 32 = 37.
        /// </summary>
        private ushort POSITIONALZONEVALUE (  SplusExecutionContext __context__, ushort ZONE ) 
            { 
            ushort RTNVALUE = 0;
            
            ushort FC = 0;
            ushort ZF = 0;
            
            
            __context__.SourceCodeLine = 315;
            FC = (ushort) ( Functions.HextoI( "80") ) ; 
            __context__.SourceCodeLine = 316;
            ZF = (ushort) ( Functions.HextoI( "C0") ) ; 
            __context__.SourceCodeLine = 318;
            // The checks run from the highest base down, so each number falls into exactly one
            // range.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE >= ZF))  ) ) 
                { 
                __context__.SourceCodeLine = 320;
                RTNVALUE = (ushort) ( ((ZONE - ZF) + 64) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 322;
                // This range undoes the 32..63 branch of TRUEZONEVALUE, so 0x9F gives 63.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE >= FC))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE < ZF))  ) )) ) ) 
                    { 
                    __context__.SourceCodeLine = 324;
                    RTNVALUE = (ushort) ( ((ZONE - FC) + 32) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 326;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE < FC))  ) ) 
                        {
                        __context__.SourceCodeLine = 328;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ZONE != 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 330;
                            RTNVALUE = (ushort) ( ZONE ) ; 
                            } 
                        
                        else 
                            { 
                            // Zero is the only value that lands on 96, matching TRUEZONEVALUE(96)
                            // = 0.
                            __context__.SourceCodeLine = 334;
                            RTNVALUE = (ushort) ( 96 ) ; 
                            }
                        
                        }
                    
                    } 
                
                }
            
            __context__.SourceCodeLine = 339;
            return (ushort)( RTNVALUE) ; 
            
            }
            
        /// <summary>
        /// Clears GIHASSOURCENAMES and sends all-zone queries, with zone field FF, for codes
        /// 01..07, 38 and 4F. Replies to 01..07 reach PARSEFORZONES and fill power, mute, source,
        /// volume, bass, treble and balance feedback.
        /// </summary>
        private void INIT (  SplusExecutionContext __context__ ) 
            { 
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            
            
            __context__.SourceCodeLine = 348;
            // With the flag cleared, the first reply for a single zone makes PARSEFORZONES request
            // source names and metadata again.
            GIHASSOURCENAMES = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 350;
            TXSTRING  .UpdateValue ( "01" + "FF"  ) ; 
            __context__.SourceCodeLine = 351;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 352;
            TXSTRING  .UpdateValue ( "02" + "FF"  ) ; 
            __context__.SourceCodeLine = 353;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 354;
            TXSTRING  .UpdateValue ( "03" + "FF"  ) ; 
            __context__.SourceCodeLine = 355;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 356;
            TXSTRING  .UpdateValue ( "04" + "FF"  ) ; 
            __context__.SourceCodeLine = 357;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 358;
            TXSTRING  .UpdateValue ( "05" + "FF"  ) ; 
            __context__.SourceCodeLine = 359;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 360;
            TXSTRING  .UpdateValue ( "06" + "FF"  ) ; 
            __context__.SourceCodeLine = 361;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 362;
            TXSTRING  .UpdateValue ( "07" + "FF"  ) ; 
            __context__.SourceCodeLine = 363;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 364;
            TXSTRING  .UpdateValue ( "38" + "FF"  ) ; 
            __context__.SourceCodeLine = 365;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 366;
            // A reply with header 4F is routed to PARSEFORSOURCES, where payloads longer than 36
            // characters set remote source names.
            TXSTRING  .UpdateValue ( "4F" + "FF"  ) ; 
            __context__.SourceCodeLine = 367;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            
            }
            
        /// <summary>
        /// For each source index 0..11, sends one 29 request and four 47 requests for items 00..03
        /// through the given zone, which is 60 commands in all. PARSEFORSOURCES handles replies
        /// headed 29 and 46 and writes the name and metadata outputs.
        /// </summary>
        private void GETSOURCEDETAILS (  SplusExecutionContext __context__, CrestronString ZONE__DOLLAR__ ) 
            { 
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 375;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 11 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 376;
                // ZONE$ is already the two hex digits from the reply, and the index is padded, so
                // index 10 with zone 05 gives 29050A.
                TXSTRING  .UpdateValue ( "29" + ZONE__DOLLAR__ + HEXPAD (  __context__ , Functions.ItoHex( (int) ( I ) ))  ) ; 
                __context__.SourceCodeLine = 377;
                DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
                __context__.SourceCodeLine = 378;
                // Items 00..03 are queried one line at a time. The metadata handlers use the same
                // item numbers on their 47 line.
                TXSTRING  .UpdateValue ( "47" + ZONE__DOLLAR__ + HEXPAD (  __context__ , Functions.ItoHex( (int) ( I ) )) + "00"  ) ; 
                __context__.SourceCodeLine = 379;
                DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
                __context__.SourceCodeLine = 380;
                TXSTRING  .UpdateValue ( "47" + ZONE__DOLLAR__ + HEXPAD (  __context__ , Functions.ItoHex( (int) ( I ) )) + "01"  ) ; 
                __context__.SourceCodeLine = 381;
                DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
                __context__.SourceCodeLine = 382;
                TXSTRING  .UpdateValue ( "47" + ZONE__DOLLAR__ + HEXPAD (  __context__ , Functions.ItoHex( (int) ( I ) )) + "02"  ) ; 
                __context__.SourceCodeLine = 383;
                DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
                __context__.SourceCodeLine = 384;
                TXSTRING  .UpdateValue ( "47" + ZONE__DOLLAR__ + HEXPAD (  __context__ , Functions.ItoHex( (int) ( I ) )) + "03"  ) ; 
                __context__.SourceCodeLine = 385;
                DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
                __context__.SourceCodeLine = 375;
                } 
            
                
            }
            
        /// <summary>
        /// Parses a source line made of two hex digits of header, two of parameter, then payload up
        /// to the carriage return. Header 0x29 (41) sets a source name, 0x46 (70) one of four
        /// metadata texts, and 0x4F (79) a remote source name. Other headers are ignored.
        /// </summary>
        private void PARSEFORSOURCES (  SplusExecutionContext __context__, CrestronString TOKEN__DOLLAR__ ) 
            { 
            
            CrestronString HEADER;
            HEADER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            CrestronString PARAMETER;
            PARAMETER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            CrestronString PAYLOAD;
            PAYLOAD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
            
            CrestronString HEXDATA;
            HEXDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            CrestronString PAYLOADSTR;
            PAYLOADSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
            
            CrestronString GSPARAMETERSTRING;
            GSPARAMETERSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 25, this );
            
            
            ushort C = 0;
            ushort LENGTH = 0;
            ushort B = 0;
            ushort ISOURCENUMBER = 0;
            ushort ISOURCEPARAM = 0;
            ushort IMETADATAINDEX = 0;
            
            
            CrestronString GSTEMP;
            GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 25, this );
            
            
            
            __context__.SourceCodeLine = 415;
            // The length counts header, parameter and both line-end characters, and it is taken
            // before anything is removed.
            LENGTH = (ushort) ( Functions.Length( TOKEN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 416;
            // Header and then parameter are removed from the front, in that order, so the payload
            // comes next.
            HEADER  .UpdateValue ( Functions.Remove (2, TOKEN__DOLLAR__)  ) ; 
            __context__.SourceCodeLine = 417;
            PARAMETER  .UpdateValue ( Functions.Remove (2, TOKEN__DOLLAR__)  ) ; 
            __context__.SourceCodeLine = 419;
            // The header is compared as a number from here on, so hex 29 becomes case 41.
            B = (ushort) ( Functions.HextoI( HEADER ) ) ; 
            __context__.SourceCodeLine = 422;
            // At least five characters means something follows the header and parameter. Shorter
            // lines are dropped.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LENGTH >= 5))  ) ) 
                { 
                __context__.SourceCodeLine = 434;
                do 
                    { 
                    __context__.SourceCodeLine = 436;
                    // Characters move into PAYLOAD until the carriage return. If a line has none,
                    // everything left, including the line feed, is appended until TOKEN$ is empty.
                    C = (ushort) ( Functions.GetC( TOKEN__DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 437;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (C == 13))  ) ) 
                        { 
                        __context__.SourceCodeLine = 438;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 440;
                    PAYLOAD  .UpdateValue ( PAYLOAD + Functions.Chr (  (int) ( C ) )  ) ; 
                    } 
                while (!(Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( TOKEN__DOLLAR__ ) == 0))  ) )); 
                __context__.SourceCodeLine = 445;
                // Debug output shows the three parts as parsed, which is the quickest way to check
                // field offsets.
                if ( Functions.TestForTrue  ( ( DEBUG)  ) ) 
                    {
                    __context__.SourceCodeLine = 445;
                    Trace( "({0}) ({1}) ({2})", HEADER , PARAMETER , PAYLOAD ) ; 
                    }
                
                __context__.SourceCodeLine = 446;
                // The first two payload digits are the source index byte, taken before the switch
                // so each case can use it.
                HEXDATA  .UpdateValue ( Functions.Mid( PAYLOAD , (int)( 1 ) , (int)( 2 ) )  ) ; 
                __context__.SourceCodeLine = 447;
                ISOURCENUMBER = (ushort) ( (Functions.HextoI( HEXDATA ) & 127) ) ; 
                __context__.SourceCodeLine = 448;
                // Masking with 127 clears the top bit, so 85 gives index 5 and source 1. Case 79
                // later replaces this value.
                ISOURCEPARAM = (ushort) ( GISOURCEINDEXTOTRUESOURCE[ ISOURCENUMBER ] ) ; 
                __context__.SourceCodeLine = 450;
                // The cases are decimal forms of the hex headers: 41 = 0x29, 70 = 0x46 and 79 =
                // 0x4F.
                switch ( B )
                    { 
                    case 41 : 
                        {
                        __context__.SourceCodeLine = 454;
                        // Default name, S plus the source number, used when the reply carries no
                        // name text.
                        GSPARAMETERSTRING  .UpdateValue ( "S" + Functions.ItoA( (int)ISOURCEPARAM)  ) ; 
                        __context__.SourceCodeLine = 456;
                        // Payload characters 1..8 are four bytes that come before the name. The
                        // name starts at character 9 and is hex-decoded, so 0500000041424344 names
                        // source 1 ABCD.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( Functions.Mid( PAYLOAD , (int)( 9 ) , (int)( Functions.Length( PAYLOAD ) ) ) ) != 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 457;
                            GSPARAMETERSTRING  .UpdateValue ( HTOS (  __context__ , Functions.Mid( PAYLOAD , (int)( 9 ) , (int)( Functions.Length( PAYLOAD ) ) ))  ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 460;
                        // Indexes 0..11 map to sources 1..12, the range the twelve SOURCE_NAME$
                        // outputs cover.
                        SOURCE_NAME__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( GSPARAMETERSTRING  ) ; 
                        __context__.SourceCodeLine = 462;
                        if ( Functions.TestForTrue  ( ( DEBUG)  ) ) 
                            {
                            __context__.SourceCodeLine = 462;
                            Trace( "Source {0} ({1:d}) maps to {2:d} and has name {3}", HEXDATA , (short)ISOURCENUMBER, (short)ISOURCEPARAM, GSPARAMETERSTRING ) ; 
                            }
                        
                        break ; 
                        } 
                    
                    case 70 : 
                        {
                        __context__.SourceCodeLine = 466;
                        // Drops the source index byte. The next two digits are the metadata item,
                        // and the rest is the hex text.
                        PAYLOAD  .UpdateValue ( Functions.Mid( PAYLOAD , (int)( 3 ) , (int)( Functions.Length( PAYLOAD ) - 2 ) )  ) ; 
                        __context__.SourceCodeLine = 467;
                        // Items outside 00..03 match no case below and are discarded. For
                        // 05014142, source 1 gets item 01, so METADATA2$[1] becomes AB.
                        IMETADATAINDEX = (ushort) ( Functions.HextoI( Functions.Remove (2, PAYLOAD) ) ) ; 
                        __context__.SourceCodeLine = 468;
                        // An empty text clears both the output and its stored copy.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( PAYLOAD ) > 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 469;
                            PAYLOADSTR  .UpdateValue ( HTOS (  __context__ , PAYLOAD)  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 471;
                            PAYLOADSTR  .UpdateValue ( ""  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 474;
                        switch ( IMETADATAINDEX )
                            { 
                            case 0 : 
                                {
                                __context__.SourceCodeLine = 477;
                                // Output and storage are written together, so
                                // REFRESH_SOURCE_METADATA replays exactly what was last received
                                // or sent back.
                                METADATA1__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                __context__.SourceCodeLine = 478;
                                METADATA1STORAGE__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                break ; 
                                } 
                                
                            case 1 : 
                                {
                                __context__.SourceCodeLine = 482;
                                METADATA2__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                __context__.SourceCodeLine = 483;
                                METADATA2STORAGE__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                break ; 
                                } 
                                
                            case 2 : 
                                {
                                __context__.SourceCodeLine = 487;
                                METADATA3__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                __context__.SourceCodeLine = 488;
                                METADATA3STORAGE__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                break ; 
                                } 
                                
                            case 3 : 
                                {
                                __context__.SourceCodeLine = 492;
                                METADATA4__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                __context__.SourceCodeLine = 493;
                                METADATA4STORAGE__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( PAYLOADSTR  ) ; 
                                break ; 
                                } 
                            
                            }
                        
                        break ; 
                        } 
                    
                    case 79 : 
                        {
                        __context__.SourceCodeLine = 528;
                        // Only payloads longer than 36 characters carry a name, and the name
                        // starts at character 37. Shorter replies change nothing.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( PAYLOAD ) > 36))  ) ) 
                            { 
                            __context__.SourceCodeLine = 531;
                            // Here the slot is the first byte plus 1, not a table lookup, so byte
                            // 00 writes REMOTE_SOURCE_NAME$[1] and byte 1F writes slot 32.
                            ISOURCEPARAM = (ushort) ( (Functions.HextoI( Functions.Left( PAYLOAD , (int)( 2 ) ) ) + 1) ) ; 
                            __context__.SourceCodeLine = 532;
                            GSTEMP  .UpdateValue ( HTOS (  __context__ , Functions.Mid( PAYLOAD , (int)( 37 ) , (int)( Functions.Length( PAYLOAD ) ) ))  ) ; 
                            __context__.SourceCodeLine = 534;
                            REMOTE_SOURCE_NAME__DOLLAR__ [ ISOURCEPARAM]  .UpdateValue ( GSTEMP  ) ; 
                            } 
                        
                        break ; 
                        } 
                    
                        
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Parses zone feedback: the header gives the item, the parameter the zone number and the
        /// payload the value. Before parsing, the first reply for a single zone after start-up or
        /// INIT triggers GETSOURCEDETAILS for that zone. Each value is written at the zone's
        /// positional index.
        /// </summary>
        private void PARSEFORZONES (  SplusExecutionContext __context__, CrestronString TOKEN__DOLLAR__ ) 
            { 
            
            CrestronString HEADER;
            HEADER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            CrestronString PARAMETER;
            PARAMETER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
            
            
            CrestronString PAYLOAD;
            PAYLOAD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            ushort DEVICEIDNUM = 0;
            ushort CHAR = 0;
            ushort LENGTH = 0;
            ushort B = 0;
            ushort ISOURCENUMBER = 0;
            
            
            CrestronString GSTEMP;
            GSTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 25, this );
            
            
            // Logs the whole line before it is split, unlike the source parser, which logs only
            // the parts.
            __context__.SourceCodeLine = 557;
            if ( Functions.TestForTrue  ( ( DEBUG)  ) ) 
                {
                __context__.SourceCodeLine = 557;
                Trace( "parseForZones {0}", TOKEN__DOLLAR__ ) ; 
                }
            
            __context__.SourceCodeLine = 559;
            LENGTH = (ushort) ( Functions.Length( TOKEN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 560;
            HEADER  .UpdateValue ( Functions.Remove (2, TOKEN__DOLLAR__)  ) ; 
            __context__.SourceCodeLine = 561;
            PARAMETER  .UpdateValue ( Functions.Remove (2, TOKEN__DOLLAR__)  ) ; 
            __context__.SourceCodeLine = 563;
            // The header becomes a number for the switch below, so hex 1C becomes case 28.
            B = (ushort) ( Functions.HextoI( HEADER ) ) ; 
            __context__.SourceCodeLine = 564;
            // The zone number is turned into an output index by POSITIONALZONEVALUE in each case
            // below.
            DEVICEIDNUM = (ushort) ( Functions.HextoI( PARAMETER ) ) ; 
            __context__.SourceCodeLine = 571;
            // Replies for zone FF are skipped, so the requests go to a real zone. This check runs
            // before the length test, so even a short reply triggers it, and the flag stops it
            // from repeating.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (GIHASSOURCENAMES == 0))  ) && Functions.TestForTrue  ( ( Functions.BoolToInt (PARAMETER != "FF"))  ) )) ) ) 
                { 
                __context__.SourceCodeLine = 572;
                GETSOURCEDETAILS (  __context__ , PARAMETER) ; 
                __context__.SourceCodeLine = 573;
                GIHASSOURCENAMES = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 576;
            // Same five-character minimum as the source parser, so the payload holds at least one
            // character.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LENGTH >= 5))  ) ) 
                { 
                __context__.SourceCodeLine = 588;
                do 
                    { 
                    __context__.SourceCodeLine = 590;
                    CHAR = (ushort) ( Functions.GetC( TOKEN__DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 591;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHAR == 13))  ) ) 
                        { 
                        __context__.SourceCodeLine = 592;
                        break ; 
                        } 
                    
                    __context__.SourceCodeLine = 594;
                    PAYLOAD  .UpdateValue ( PAYLOAD + Functions.Chr (  (int) ( CHAR ) )  ) ; 
                    } 
                while (!(Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( TOKEN__DOLLAR__ ) == 0))  ) )); 
                __context__.SourceCodeLine = 598;
                if ( Functions.TestForTrue  ( ( DEBUG)  ) ) 
                    {
                    __context__.SourceCodeLine = 598;
                    Trace( "({0}) ({1}) ({2})", HEADER , PARAMETER , PAYLOAD ) ; 
                    }
                
                __context__.SourceCodeLine = 599;
                // Header values here are decimal: 1 power, 2 mute, 3 source, 4 volume, 5 bass, 6
                // treble, 7 balance and 28 zone name.
                switch ( B )
                    { 
                    case 1 : 
                        { 
                        __context__.SourceCodeLine = 602;
                        // The whole payload is read as one hex number, so it must hold only the
                        // value digits.
                        ISOURCENUMBER = (ushort) ( Functions.HextoI( PAYLOAD ) ) ; 
                        __context__.SourceCodeLine = 603;
                        // Values above 1 have 6 subtracted, so 07 gives 1 and 06 gives 0. The
                        // values 00 and 01 are used as they are.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ISOURCENUMBER > 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 604;
                            ISOURCENUMBER = (ushort) ( (ISOURCENUMBER - 6) ) ; 
                            }
                        
                        __context__.SourceCodeLine = 606;
                        // Zone 0x85 writes POWER_STATE[37], the same index whose POWER_ON push
                        // produced 0x85.
                        POWER_STATE [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( ISOURCENUMBER ) ; 
                        break ; 
                        } 
                    
                    case 2 : 
                        { 
                        __context__.SourceCodeLine = 610;
                        // The reply value is inverted, so 00 sets MUTE_STATE to 1 and 01 clears
                        // it.
                        MUTE_STATE [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( Functions.Not( Functions.HextoI( PAYLOAD ) ) ) ; 
                        break ; 
                        } 
                    
                    case 3 : 
                        { 
                        __context__.SourceCodeLine = 615;
                        // The top bit is masked as in PARSEFORSOURCES, then the table gives the
                        // join source number, so 86 gives index 6 and source 2. The Trace below
                        // runs whether DEBUG is set or not.
                        ISOURCENUMBER = (ushort) ( Functions.HextoI( PAYLOAD ) ) ; 
                        __context__.SourceCodeLine = 616;
                        ISOURCENUMBER = (ushort) ( (ISOURCENUMBER & 127) ) ; 
                        __context__.SourceCodeLine = 618;
                        Trace( "target source for zone {0:d} is {1} ({2:d})", (short)POSITIONALZONEVALUE(__context__, (ushort)(DEVICEIDNUM)), PAYLOAD , (short)ISOURCENUMBER) ; 
                        __context__.SourceCodeLine = 620;
                        // Payloads with 12..31 in the index give 0, because those table entries
                        // are never set.
                        CURRENT_SOURCE [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( GISOURCEINDEXTOTRUESOURCE[ ISOURCENUMBER ] ) ; 
                        break ; 
                        } 
                    
                    case 4 : 
                        { 
                        __context__.SourceCodeLine = 624;
                        // Volume is reported raw, on the same scale SET_VOLUME sends.
                        CURRENT_VOLUME [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( Functions.HextoI( PAYLOAD ) ) ; 
                        break ; 
                        } 
                    
                    case 5 : 
                        { 
                        __context__.SourceCodeLine = 628;
                        // Bass and treble arrive as signed bytes around 0, and TWELVETOTWELVE
                        // re-centres them on 12, so F9 gives 5.
                        CURRENT_BASS [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( TWELVETOTWELVE (  __context__ , (ushort)( Functions.HextoI( PAYLOAD ) ) ) ) ; 
                        break ; 
                        } 
                    
                    case 6 : 
                        { 
                        __context__.SourceCodeLine = 632;
                        CURRENT_TREBLE [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( TWELVETOTWELVE (  __context__ , (ushort)( Functions.HextoI( PAYLOAD ) ) ) ) ; 
                        break ; 
                        } 
                    
                    case 7 : 
                        { 
                        __context__.SourceCodeLine = 636;
                        // Balance uses the wider 236..20 byte range, re-centred on 20, so 246
                        // gives 10.
                        CURRENT_BALANCE [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .Value = (ushort) ( TWENTYTOTWENTY (  __context__ , (ushort)( Functions.HextoI( PAYLOAD ) ) ) ) ; 
                        break ; 
                        } 
                    
                    case 28 : 
                        { 
                        __context__.SourceCodeLine = 640;
                        // A name reply with text is hex-decoded into the zone's name output.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( PAYLOAD ) > 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 641;
                            GSTEMP  .UpdateValue ( HTOS (  __context__ , PAYLOAD)  ) ; 
                            __context__.SourceCodeLine = 642;
                            ZONE_NAME__DOLLAR__ [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .UpdateValue ( GSTEMP  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 644;
                            // A name reply with no text gives a default built from the positional
                            // index, such as Zone 37 for zone 0x85.
                            ZONE_NAME__DOLLAR__ [ POSITIONALZONEVALUE (  __context__ , (ushort)( DEVICEIDNUM ) )]  .UpdateValue ( "Zone " + Functions.ItoA( (int)POSITIONALZONEVALUE(__context__, (ushort)(DEVICEIDNUM)))  ) ; 
                            }
                        
                        break ; 
                        } 
                    
                        
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Runs INIT on each push. The whole query sequence and the source-detail reset repeat
        /// every time.
        /// </summary>
        object INITIALIZE_OnPush_0 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 661;
            INIT (  __context__ ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Sends power value 01 to zone FF, then the all-zone power query. The replies update
    /// POWER_STATE through PARSEFORZONES case 1.
    /// </summary>
    object ALL_ON_OnPush_1 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 666;
            DOCOMMAND (  __context__ , (CrestronString)( "01" + "FF" + "01" )) ; 
            __context__.SourceCodeLine = 667;
            DOCOMMAND (  __context__ , (CrestronString)( "01" + "FF" )) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Sends power value 00 to zone FF, then the same all-zone power query.
    /// </summary>
    object ALL_OFF_OnPush_2 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 672;
            DOCOMMAND (  __context__ , (CrestronString)( "01" + "FF" + "00" )) ; 
            __context__.SourceCodeLine = 673;
            DOCOMMAND (  __context__ , (CrestronString)( "01" + "FF" )) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Re-sends the stored metadata. Each output is first set to empty so a change event fires even
    /// when the text is the same as before. All 12 source slots are refreshed.
    /// </summary>
    object REFRESH_SOURCE_METADATA_OnPush_3 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 680;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort) ( 12 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // Replays slots 1..12, matching the twelve outputs of each metadata array.
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 683;
                METADATA1__DOLLAR__ [ I]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 684;
                METADATA1__DOLLAR__ [ I]  .UpdateValue ( METADATA1STORAGE__DOLLAR__ [ I]  ) ; 
                __context__.SourceCodeLine = 686;
                METADATA2__DOLLAR__ [ I]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 687;
                METADATA2__DOLLAR__ [ I]  .UpdateValue ( METADATA2STORAGE__DOLLAR__ [ I]  ) ; 
                __context__.SourceCodeLine = 689;
                METADATA3__DOLLAR__ [ I]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 690;
                METADATA3__DOLLAR__ [ I]  .UpdateValue ( METADATA3STORAGE__DOLLAR__ [ I]  ) ; 
                __context__.SourceCodeLine = 692;
                METADATA4__DOLLAR__ [ I]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 693;
                METADATA4__DOLLAR__ [ I]  .UpdateValue ( METADATA4STORAGE__DOLLAR__ [ I]  ) ; 
                __context__.SourceCodeLine = 680;
                } 
            
                
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Input P (1..12) is a source number, and the table turns it into the index sent to zone FF,
    /// so input 4 sends 03FF03. The all-zone source query follows.
    /// </summary>
    object ALL_ZONES_TO_SOURCE_OnPush_4 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort P = 0;
            
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
            
            __context__.SourceCodeLine = 703;
            P = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 705;
            // Six characters hold 03, FF and the two-digit index exactly.
            TXSTRING  .UpdateValue ( "03" + "FF" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ P ] ) ))  ) ; 
            __context__.SourceCodeLine = 706;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 707;
            // The query carries no value, and its replies reach PARSEFORZONES case 3 for each
            // zone.
            TXSTRING  .UpdateValue ( "03" + "FF"  ) ; 
            __context__.SourceCodeLine = 708;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Same as ALL_ZONES_TO_SOURCE but for sources 32..63.
    /// </summary>
    object ALL_ZONES_TO_REMOTE_SOURCE_OnPush_5 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort P = 0;
            
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
            
            __context__.SourceCodeLine = 716;
            P = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 717;
            // Adding 31 maps inputs 1..32 onto 32..63, whose table entries are identities, so
            // input 1 sends 03FF20.
            P = (ushort) ( (P + 31) ) ; 
            __context__.SourceCodeLine = 719;
            TXSTRING  .UpdateValue ( "03" + "FF" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ P ] ) ))  ) ; 
            __context__.SourceCodeLine = 720;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 721;
            TXSTRING  .UpdateValue ( "03" + "FF"  ) ; 
            __context__.SourceCodeLine = 722;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Sends the source held on the zone's SET_SOURCE input without waiting for that value to
    /// change, then queries the zone's source.
    /// </summary>
    object SELECT_SOURCE_NOW_OnPush_6 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            ushort P = 0;
            ushort D = 0;
            
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
            
            __context__.SourceCodeLine = 731;
            P = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 732;
            // Reads the level that is already set. Any value used here must lie within the table's
            // 0..64.
            D = (ushort) ( SET_SOURCE[ P ] .UshortValue ) ; 
            __context__.SourceCodeLine = 734;
            TXSTRING  .UpdateValue ( "03" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( P ) ) ) )) + HEXPAD (  __context__ , Functions.ItoHex( (int) ( GITRUESOURCETOSOURCEINDEX[ D ] ) ))  ) ; 
            __context__.SourceCodeLine = 735;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            __context__.SourceCodeLine = 736;
            TXSTRING  .UpdateValue ( "03" + HEXPAD (  __context__ , Functions.ItoHex( (int) ( TRUEZONEVALUE (  __context__ , (ushort)( P ) ) ) ))  ) ; 
            __context__.SourceCodeLine = 737;
            DOCOMMAND (  __context__ , (CrestronString)( TXSTRING ) ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
        }
        
    

    /// <summary>
    /// Passes instance name, reference and encoding to the base. All joins are built later, in
    /// LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_AUTONOMIC_CONTROLS_MIRAGE_AMP_COMMS_PROCESSOR_3_3 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base(InstanceName, ReferenceID, nEncodingType) {}
    
    
    
    
    /// <summary>
    /// Allocates buffers and tables, creates every join at its number and adds it to the base
    /// lists, then attaches the handlers. Arrays use 1-based slots, so join base + i goes into slot
    /// i + 1.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // 65 entries cover indexes 0..64, the range both tables are filled over.
        GISOURCEINDEXTOTRUESOURCE  = new ushort[ 65 ];
        GITRUESOURCETOSOURCEINDEX  = new ushort[ 65 ];
        // The parse buffer matches RX$'s 16384 capacity, so one line as long as the whole buffer
        // still fits.
        GSINFORPARSE__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16384, this );
        GSNEWLINE__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        // 13 slots let sources 1..12 index the array directly.
        METADATA1STORAGE__DOLLAR__ = new CrestronString[ 13 ];
        for( uint i = 0; i < 13; i++ )
            METADATA1STORAGE__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
        METADATA2STORAGE__DOLLAR__ = new CrestronString[ 13 ];
        for( uint i = 0; i < 13; i++ )
            METADATA2STORAGE__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
        METADATA3STORAGE__DOLLAR__ = new CrestronString[ 13 ];
        for( uint i = 0; i < 13; i++ )
            METADATA3STORAGE__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
        METADATA4STORAGE__DOLLAR__ = new CrestronString[ 13 ];
        for( uint i = 0; i < 13; i++ )
            METADATA4STORAGE__DOLLAR__ [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 150, this );
            
        // Each single input is created on its own join and added to the digital input list under
        // that number.
        DEBUG_ENABLED = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG_ENABLED__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG_ENABLED__DigitalInput__, DEBUG_ENABLED );
        
        INITIALIZE = new Crestron.Logos.SplusObjects.DigitalInput( INITIALIZE__DigitalInput__, this );
        m_DigitalInputList.Add( INITIALIZE__DigitalInput__, INITIALIZE );
        
        ALL_ON = new Crestron.Logos.SplusObjects.DigitalInput( ALL_ON__DigitalInput__, this );
        m_DigitalInputList.Add( ALL_ON__DigitalInput__, ALL_ON );
        
        ALL_OFF = new Crestron.Logos.SplusObjects.DigitalInput( ALL_OFF__DigitalInput__, this );
        m_DigitalInputList.Add( ALL_OFF__DigitalInput__, ALL_OFF );
        
        REFRESH_SOURCE_METADATA = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH_SOURCE_METADATA__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESH_SOURCE_METADATA__DigitalInput__, REFRESH_SOURCE_METADATA );
        
        // Each element gets its own join, base + i, together with the block's base join, and is
        // listed under its own join.
        ALL_ZONES_TO_SOURCE = new InOutArray<DigitalInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            ALL_ZONES_TO_SOURCE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ALL_ZONES_TO_SOURCE__DigitalInput__ + i, ALL_ZONES_TO_SOURCE__DigitalInput__, this ) ;
            m_DigitalInputList.Add( ALL_ZONES_TO_SOURCE__DigitalInput__ + i, ALL_ZONES_TO_SOURCE[i+1] );
        }
        
        ALL_ZONES_TO_REMOTE_SOURCE = new InOutArray<DigitalInput>( 32, this );
        for( uint i = 0; i < 32; i++ )
        {
            ALL_ZONES_TO_REMOTE_SOURCE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ALL_ZONES_TO_REMOTE_SOURCE__DigitalInput__ + i, ALL_ZONES_TO_REMOTE_SOURCE__DigitalInput__, this ) ;
            m_DigitalInputList.Add( ALL_ZONES_TO_REMOTE_SOURCE__DigitalInput__ + i, ALL_ZONES_TO_REMOTE_SOURCE[i+1] );
        }
        
        // Ninety-six-wide blocks line up with TRUEZONEVALUE's 1..96 input range, and the other
        // per-zone arrays follow the same pattern.
        SELECT_SOURCE_NOW = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            SELECT_SOURCE_NOW[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_SOURCE_NOW__DigitalInput__ + i, SELECT_SOURCE_NOW__DigitalInput__, this ) ;
            m_DigitalInputList.Add( SELECT_SOURCE_NOW__DigitalInput__ + i, SELECT_SOURCE_NOW[i+1] );
        }
        
        POWER_ON = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            POWER_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( POWER_ON__DigitalInput__ + i, POWER_ON__DigitalInput__, this ) ;
            m_DigitalInputList.Add( POWER_ON__DigitalInput__ + i, POWER_ON[i+1] );
        }
        
        POWER_OFF = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            POWER_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( POWER_OFF__DigitalInput__ + i, POWER_OFF__DigitalInput__, this ) ;
            m_DigitalInputList.Add( POWER_OFF__DigitalInput__ + i, POWER_OFF[i+1] );
        }
        
        POWER_TOGGLE = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            POWER_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( POWER_TOGGLE__DigitalInput__ + i, POWER_TOGGLE__DigitalInput__, this ) ;
            m_DigitalInputList.Add( POWER_TOGGLE__DigitalInput__ + i, POWER_TOGGLE[i+1] );
        }
        
        MUTE_ON = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            MUTE_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTE_ON__DigitalInput__ + i, MUTE_ON__DigitalInput__, this ) ;
            m_DigitalInputList.Add( MUTE_ON__DigitalInput__ + i, MUTE_ON[i+1] );
        }
        
        MUTE_OFF = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            MUTE_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTE_OFF__DigitalInput__ + i, MUTE_OFF__DigitalInput__, this ) ;
            m_DigitalInputList.Add( MUTE_OFF__DigitalInput__ + i, MUTE_OFF[i+1] );
        }
        
        MUTE_TOGGLE = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            MUTE_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MUTE_TOGGLE__DigitalInput__ + i, MUTE_TOGGLE__DigitalInput__, this ) ;
            m_DigitalInputList.Add( MUTE_TOGGLE__DigitalInput__ + i, MUTE_TOGGLE[i+1] );
        }
        
        VOLUME_UP = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            VOLUME_UP[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( VOLUME_UP__DigitalInput__ + i, VOLUME_UP__DigitalInput__, this ) ;
            m_DigitalInputList.Add( VOLUME_UP__DigitalInput__ + i, VOLUME_UP[i+1] );
        }
        
        VOLUME_DOWN = new InOutArray<DigitalInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            VOLUME_DOWN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( VOLUME_DOWN__DigitalInput__ + i, VOLUME_DOWN__DigitalInput__, this ) ;
            m_DigitalInputList.Add( VOLUME_DOWN__DigitalInput__ + i, VOLUME_DOWN[i+1] );
        }
        
        // Outputs are created only with their join number. The parsers set them by positional zone
        // index.
        POWER_STATE = new InOutArray<DigitalOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            POWER_STATE[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( POWER_STATE__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( POWER_STATE__DigitalOutput__ + i, POWER_STATE[i+1] );
        }
        
        MUTE_STATE = new InOutArray<DigitalOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            MUTE_STATE[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( MUTE_STATE__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( MUTE_STATE__DigitalOutput__ + i, MUTE_STATE[i+1] );
        }
        
        SET_VOLUME = new InOutArray<AnalogInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            SET_VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SET_VOLUME__AnalogSerialInput__ + i, SET_VOLUME__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_VOLUME__AnalogSerialInput__ + i, SET_VOLUME[i+1] );
        }
        
        SET_BASS = new InOutArray<AnalogInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            SET_BASS[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SET_BASS__AnalogSerialInput__ + i, SET_BASS__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_BASS__AnalogSerialInput__ + i, SET_BASS[i+1] );
        }
        
        SET_TREBLE = new InOutArray<AnalogInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            SET_TREBLE[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SET_TREBLE__AnalogSerialInput__ + i, SET_TREBLE__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_TREBLE__AnalogSerialInput__ + i, SET_TREBLE[i+1] );
        }
        
        SET_BALANCE = new InOutArray<AnalogInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            SET_BALANCE[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SET_BALANCE__AnalogSerialInput__ + i, SET_BALANCE__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_BALANCE__AnalogSerialInput__ + i, SET_BALANCE[i+1] );
        }
        
        SET_SOURCE = new InOutArray<AnalogInput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            SET_SOURCE[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SET_SOURCE__AnalogSerialInput__ + i, SET_SOURCE__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_SOURCE__AnalogSerialInput__ + i, SET_SOURCE[i+1] );
        }
        
        // Analog feedback outputs follow the same 1-based slot rule as the inputs.
        CURRENT_SOURCE = new InOutArray<AnalogOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            CURRENT_SOURCE[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_SOURCE__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENT_SOURCE__AnalogSerialOutput__ + i, CURRENT_SOURCE[i+1] );
        }
        
        CURRENT_VOLUME = new InOutArray<AnalogOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            CURRENT_VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_VOLUME__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENT_VOLUME__AnalogSerialOutput__ + i, CURRENT_VOLUME[i+1] );
        }
        
        CURRENT_BASS = new InOutArray<AnalogOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            CURRENT_BASS[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_BASS__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENT_BASS__AnalogSerialOutput__ + i, CURRENT_BASS[i+1] );
        }
        
        CURRENT_TREBLE = new InOutArray<AnalogOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            CURRENT_TREBLE[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_TREBLE__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENT_TREBLE__AnalogSerialOutput__ + i, CURRENT_TREBLE[i+1] );
        }
        
        CURRENT_BALANCE = new InOutArray<AnalogOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            CURRENT_BALANCE[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_BALANCE__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENT_BALANCE__AnalogSerialOutput__ + i, CURRENT_BALANCE[i+1] );
        }
        
        // Metadata inputs each hold up to 100 characters.
        SET_METADATA1__DOLLAR__ = new InOutArray<StringInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            SET_METADATA1__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringInput( SET_METADATA1__DOLLAR____AnalogSerialInput__ + i, SET_METADATA1__DOLLAR____AnalogSerialInput__, 100, this );
            m_StringInputList.Add( SET_METADATA1__DOLLAR____AnalogSerialInput__ + i, SET_METADATA1__DOLLAR__[i+1] );
        }
        
        SET_METADATA2__DOLLAR__ = new InOutArray<StringInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            SET_METADATA2__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringInput( SET_METADATA2__DOLLAR____AnalogSerialInput__ + i, SET_METADATA2__DOLLAR____AnalogSerialInput__, 100, this );
            m_StringInputList.Add( SET_METADATA2__DOLLAR____AnalogSerialInput__ + i, SET_METADATA2__DOLLAR__[i+1] );
        }
        
        SET_METADATA3__DOLLAR__ = new InOutArray<StringInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            SET_METADATA3__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringInput( SET_METADATA3__DOLLAR____AnalogSerialInput__ + i, SET_METADATA3__DOLLAR____AnalogSerialInput__, 100, this );
            m_StringInputList.Add( SET_METADATA3__DOLLAR____AnalogSerialInput__ + i, SET_METADATA3__DOLLAR__[i+1] );
        }
        
        SET_METADATA4__DOLLAR__ = new InOutArray<StringInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            SET_METADATA4__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringInput( SET_METADATA4__DOLLAR____AnalogSerialInput__ + i, SET_METADATA4__DOLLAR____AnalogSerialInput__, 100, this );
            m_StringInputList.Add( SET_METADATA4__DOLLAR____AnalogSerialInput__ + i, SET_METADATA4__DOLLAR__[i+1] );
        }
        
        // The single TX$ output is the only path to the device.
        TX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__DOLLAR____AnalogSerialOutput__, TX__DOLLAR__ );
        
        METADATA1__DOLLAR__ = new InOutArray<StringOutput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            METADATA1__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( METADATA1__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( METADATA1__DOLLAR____AnalogSerialOutput__ + i, METADATA1__DOLLAR__[i+1] );
        }
        
        METADATA2__DOLLAR__ = new InOutArray<StringOutput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            METADATA2__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( METADATA2__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( METADATA2__DOLLAR____AnalogSerialOutput__ + i, METADATA2__DOLLAR__[i+1] );
        }
        
        METADATA3__DOLLAR__ = new InOutArray<StringOutput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            METADATA3__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( METADATA3__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( METADATA3__DOLLAR____AnalogSerialOutput__ + i, METADATA3__DOLLAR__[i+1] );
        }
        
        METADATA4__DOLLAR__ = new InOutArray<StringOutput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            METADATA4__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( METADATA4__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( METADATA4__DOLLAR____AnalogSerialOutput__ + i, METADATA4__DOLLAR__[i+1] );
        }
        
        SOURCE_NAME__DOLLAR__ = new InOutArray<StringOutput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            SOURCE_NAME__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SOURCE_NAME__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( SOURCE_NAME__DOLLAR____AnalogSerialOutput__ + i, SOURCE_NAME__DOLLAR__[i+1] );
        }
        
        REMOTE_SOURCE_NAME__DOLLAR__ = new InOutArray<StringOutput>( 32, this );
        for( uint i = 0; i < 32; i++ )
        {
            REMOTE_SOURCE_NAME__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( REMOTE_SOURCE_NAME__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( REMOTE_SOURCE_NAME__DOLLAR____AnalogSerialOutput__ + i, REMOTE_SOURCE_NAME__DOLLAR__[i+1] );
        }
        
        ZONE_NAME__DOLLAR__ = new InOutArray<StringOutput>( 96, this );
        for( uint i = 0; i < 96; i++ )
        {
            ZONE_NAME__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ZONE_NAME__DOLLAR____AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ZONE_NAME__DOLLAR____AnalogSerialOutput__ + i, ZONE_NAME__DOLLAR__[i+1] );
        }
        
        // RX$ is a 16384-character buffer input on serial input 0, the same number SET_METADATA's
        // block counts from.
        RX__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( RX__DOLLAR____AnalogSerialInput__, 16384, this );
        m_StringInputList.Add( RX__DOLLAR____AnalogSerialInput__, RX__DOLLAR__ );
        
        // Push handlers run on the rising edge only, so releasing a button sends nothing.
        INITIALIZE.OnDigitalPush.Add( new InputChangeHandlerWrapper( INITIALIZE_OnPush_0, false ) );
        ALL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( ALL_ON_OnPush_1, false ) );
        ALL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( ALL_OFF_OnPush_2, false ) );
        REFRESH_SOURCE_METADATA.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_SOURCE_METADATA_OnPush_3, false ) );
        for( uint i = 0; i < 12; i++ )
            ALL_ZONES_TO_SOURCE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ALL_ZONES_TO_SOURCE_OnPush_4, false ) );
            
        for( uint i = 0; i < 32; i++ )
            ALL_ZONES_TO_REMOTE_SOURCE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ALL_ZONES_TO_REMOTE_SOURCE_OnPush_5, false ) );
            
        for( uint i = 0; i < 96; i++ )
            SELECT_SOURCE_NOW[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_SOURCE_NOW_OnPush_6, false ) );
            
        // RX$ change events start the receive loop. Metadata inputs fire on each text change.
        RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( RX__DOLLAR___OnChange_7, false ) );
        for( uint i = 0; i < 12; i++ )
            SET_METADATA1__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( SET_METADATA1__DOLLAR___OnChange_8, false ) );
            
        for( uint i = 0; i < 12; i++ )
            SET_METADATA2__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( SET_METADATA2__DOLLAR___OnChange_9, false ) );
            
        for( uint i = 0; i < 12; i++ )
            SET_METADATA3__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( SET_METADATA3__DOLLAR___OnChange_10, false ) );
            
        for( uint i = 0; i < 12; i++ )
            SET_METADATA4__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( SET_METADATA4__DOLLAR___OnChange_11, false ) );
            
        for( uint i = 0; i < 96; i++ )
            POWER_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_ON_OnPush_12, false ) );
            
        for( uint i = 0; i < 96; i++ )
            POWER_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_OFF_OnPush_13, false ) );
            
        for( uint i = 0; i < 96; i++ )
            POWER_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_TOGGLE_OnPush_14, false ) );
            
        for( uint i = 0; i < 96; i++ )
            MUTE_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTE_OFF_OnPush_15, false ) );
            
        for( uint i = 0; i < 96; i++ )
            MUTE_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTE_ON_OnPush_16, false ) );
            
        for( uint i = 0; i < 96; i++ )
            MUTE_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTE_TOGGLE_OnPush_17, false ) );
            
        for( uint i = 0; i < 96; i++ )
            VOLUME_UP[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( VOLUME_UP_OnPush_18, false ) );
            
        for( uint i = 0; i < 96; i++ )
            VOLUME_DOWN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( VOLUME_DOWN_OnPush_19, false ) );
            
        // Analog handlers fire on every value change, so a ramping level sends one command and one
        // query per step.
        for( uint i = 0; i < 96; i++ )
            SET_VOLUME[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_VOLUME_OnChange_20, false ) );
            
        for( uint i = 0; i < 96; i++ )
            SET_BASS[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_BASS_OnChange_21, false ) );
            
        for( uint i = 0; i < 96; i++ )
            SET_TREBLE[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_TREBLE_OnChange_22, false ) );
            
        for( uint i = 0; i < 96; i++ )
            SET_BALANCE[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_BALANCE_OnChange_23, false ) );
            
        for( uint i = 0; i < 96; i++ )
            SET_SOURCE[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_SOURCE_OnChange_24, false ) );
            
        // DEBUG_ENABLED reacts to both edges, so DEBUG follows it up and down.
        DEBUG_ENABLED.OnDigitalChange.Add( new InputChangeHandlerWrapper( DEBUG_ENABLED_OnChange_25, false ) );
        
        // Builds NVRAM from the empty structure and installs it on the base.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// No SIMPL# setup is needed; all setup happens in LogosSplusInitialize and FunctionMain.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, the integer truth form S+ code tests.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Static, so one critical section is shared by every object of this class.
    /// </summary>
    private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
    
    /// <summary>
    /// Empty structure handed to the base as NVRAM; it declares no stored fields.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base( __caller__ ) {}
    
    
    }
    
            /// <summary>
            /// Wraps CEvent so each result is an int, 1 for true and 0 for false.
            /// </summary>
            public class __CEvent__ : CEvent
            {
                public __CEvent__() {}
                public void Close() { base.Close(); }
                public int Reset() {return (base.Reset() == true) ? 1 : 0; }
                public int Set() {return (base.Set() == true) ? 1 : 0; }
                /// <summary>
                /// Returns 1 if the event was signalled within timeOutInMs milliseconds, otherwise
                /// 0.
                /// </summary>
                public int Wait( int timeOutInMs ) { return (base.Wait( timeOutInMs ) == true) ? 1 : 0; }
    
            }
            /// <summary>
            /// Applies the same integer wrapping to CMutex, so WaitForMutex returns 1 when the
            /// mutex is acquired.
            /// </summary>
            public class __CMutex__ : CMutex
            {
                public __CMutex__() {}
                public void Close() { base.Close(); }
                public void ReleaseMutex() { base.ReleaseMutex(); }
                public int WaitForMutex() { return (base.WaitForMutex() == true) ? 1 : 0; }
    
            }
    
}
}
