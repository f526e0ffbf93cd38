using System.Linq;

namespace Bravero
{
    class BioConst
    {
        // constants

        internal const byte II_TestNodeLink = 0x00;     // test link with node  
        internal const byte II_HotReset = 0x01;         // reset the terminal
        internal const byte II_GetFrwVersion = 0x02;    // returns the frw version
    
        internal const byte IO_TestNodeLink = 0x00;     // test link with node  
        internal const byte IO_HotReset = 0x01;         // reset the terminal
        internal const byte IO_GetFrwVersion = 0x02;    // returns the frw version

        internal const byte II_ReadByteCFG = 0x0A;      // read byte at a config var 
        internal const byte II_WriteByteCFG = 0x0B;     // write byte at a config var
        internal const byte II_ReadByteNet = 0x0C;      // read byte at a net config var 
        internal const byte II_WriteByteNet = 0x0D;     // write byte at a net config var         
        internal const byte II_FactoryCFG = 0x08;       // restores the val to defaults
        internal const byte II_ApplyCFG = 0x09;         // activates terminal setup

        internal const byte IO_ReadByteCFG = 0x0A;      // read byte at a config var  
        internal const byte IO_WriteByteCFG = 0x0B;     // write byte at a config var           
        internal const byte IO_ReadByteNet = 0x0C;      // read byte at a net config var  
        internal const byte IO_WriteByteNet = 0x0D;     // write byte at a net config var         
        internal const byte IO_FactoryCFG = 0x08;       // restores the val to defaults

        internal const byte II_ClearDisplay = 0x10;     // clears display
        internal const byte II_WriteDisplay = 0x11;     // writes display
        internal const byte II_WriteDisplay2 = 0x14;    // writes ext. display

        internal const byte IO_ClearDisplay = 0x10;     // clears display
        internal const byte IO_WriteDisplay = 0x11;     // writes display
        internal const byte IO_WriteDisplay2 = 0x14;    // writes ext. display

        internal const byte II_TempDigOutput = 0x30;    // temp output active time
        internal const byte II_PermDigOutput = 0x31;    // perm output
        internal const byte II_TempBacklight = 0x12;    // temp backlight active time
        internal const byte II_PermBacklight = 0x13;    // perm backlight

        internal const byte IO_TempDigOutput = 0x30;    // temp output active time
        internal const byte IO_PermDigOutput = 0x31;    // perm output
        internal const byte IO_TempBacklight = 0x12;    // temp backlight active time
        internal const byte IO_PermBacklight = 0x13;    // perm backlight

        internal const byte II_TempRele = 0x40;         // temp relé active time
        internal const byte II_PermRele = 0x41;         // perm relé

        internal const byte IO_TempRele = 0x40;         // temp relé active time
        internal const byte IO_PermRele = 0x41;         // perm relé

        internal const byte II_OutputUART = 0x51;       // sends ASCII data to RS232 output
        internal const byte IO_OutputUART = 0x51;       // recept ASCII data from RS232 output

        internal const byte II_TxDigInput = 0x60;       // status of digital input
        internal const byte II_GetStatusReader = 0x61;  // determines the status at the reader

        internal const byte IO_TxDigInput = 0x60;       // status of digital input
        internal const byte IO_GetStatusReader = 0x61;  // determines the status at the reader

        internal const byte II_EnableOptBar = 0x4A;     // enables the optic cell for barcode reading
        internal const byte II_DisableOptBar = 0x4C;    // disables the optic cell for barcode reading

        internal const byte IO_EnableOptBar = 0x4A;     // enables the optic cell for barcode reading
        internal const byte IO_DisableOptBar = 0x4C;    // disables the optic cell for barcode reading

        internal const byte AutOPtBarr = 0x4B;          // optical reading of a barcode is authorized

        internal const byte LockTerm = 0xAD;            // locks the terminal
        internal const byte AccVal = 0xA0;              // acceso valido
        internal const byte AutIdentify = 0xAA;         // authorized identification
        internal const byte AutIdentifyV2 = 0xAB;       // authorized identification
        internal const byte Locked = 0xA1;              // locked terminal

        internal const byte IO_IdentRequest = 0xA0;     // identification request
        internal const byte IO_IdentRequestV2 = 0xA2;   // identification request

        internal const byte LogTrace2 = 0x8E;           // packs logs

        internal const byte II_DBU_USER_NUM = 0x70;     // number of users in dbu
        internal const byte II_DBU_USER_GET = 0x71;     // returns indexd user (salida en bloques)
        internal const byte II_DBU_USER_CHK = 0x72;     // checks user access
        internal const byte II_DBU_USER_ADD = 0x73;     // adds a new user in dbu
        internal const byte II_DBU_USER_DEL = 0x74;     // erases user
        internal const byte II_DBU_ALL_DEL = 0x75;      // erases users dbu

        internal const byte IO_DBU_USER_NUM = 0x70;     // number of users in dbu
        internal const byte IO_DBU_USER_GET = 0x71;     // returns indexd user (salida en bloques)
        internal const byte IO_DBU_USER_CHK = 0x72;     // checks user access
        internal const byte IO_DBU_USER_ADD = 0x73;     // adds a new user in dbu
        internal const byte IO_DBU_USER_DEL = 0x74;     // erases user
        internal const byte IO_DBU_ALL_DEL = 0x75;      // erases users dbu

        internal const byte IO_SendKEY = 0x80;          // receives keys from auxiliary keyboard
        internal const byte IO_SendABA = 0x81;          // received terminal data for barcode reader
        internal const byte IO_SendUART = 0x83;         // enviar datos por el puerto serie

        internal const byte II_CRASH_GET = 0x0E;
        internal const byte II_CRASH_CLR = 0x0F;

        internal const byte IO_CRASH_ON = 0x09;
        internal const byte IO_CRASH_GET = 0x0E;
        internal const byte IO_CRASH_CLR = 0x0F;

        internal const byte II_GCR_SEND = 0xBD;         // permite mandar datos a un teatro

        internal const byte IO_GCR_SEND = 0xBD;         // permite mandar datos a un teatro

        // instructions out

        internal const byte IO_FrameDelay = 0xFD;
        internal const byte IO_FrameError = 0xFE;       // error de trama
        internal const byte IO_InstructionError = 0xFF; // error de instrucción

    // constantes 2013

        internal const byte II_ReadCFG = 0x03;      // read byte at a config var 
        internal const byte II_WriteCFG = 0x04;     // write byte at a config var

        internal const byte IO_ReadCFG = 0x03;      // read byte at a config var  
        internal const byte IO_WriteCFG = 0x04;     // write byte at a config var    

        internal const byte II_ReadCFG2 = 0x05;      // read byte at a config var 
        internal const byte II_WriteCFG2 = 0x06;     // write byte at a config var

        internal const byte IO_ReadCFG2 = 0x05;      // read byte at a config var  
        internal const byte IO_WriteCFG2 = 0x06;     // write byte at a config var  

        internal const byte IO_ApplyCFG = 0x09;         // activates terminal setup     

        internal const byte II_OutputPort = 0x50;        // change of output port

        internal const byte IO_OutputPort = 0x50;        // change of output port

        internal const byte II_TxDigInput2 = 0x60;       // status of digital input

        internal const byte IO_TxDigInput2 = 0x60;       // status of digital input

        internal const byte ERR_TxDigInput2 = 0xFF;

        // instructions bidir

        internal const byte IO_SendSCI = 0x82;          // envía datos a la UART de la lectora

    }
}
