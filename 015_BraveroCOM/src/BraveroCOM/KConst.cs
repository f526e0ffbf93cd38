namespace Bravero
{
    class KConst
    {
        // constants

        public const byte RET_OK = 0x00;  // ok
        public const byte RET_E_COM_CLOSE = 0x01;  // puerto cerrado
        public const byte RET_E_ELE_NONE = 0x02;  // el nodo no existe
        public const byte RET_E_INS_ERR = 0x03;  // trama mal formada
        public const byte RET_E_PAR_NUM = 0x04;  // número de parametros incorrecto
        public const byte RET_E_PAR_VAL = 0x05;  // valor del parámetro incorrecto
        public const byte RET_E_PAR_ERR = 0x06;  // parámetros incorrectos
        public const byte RET_E_PAR_INS = 0x07;  // instrucciones incorrectas
        public const byte RET_E_PAR_LDAT = 0x08;  // datos incorrectos
        public const byte RET_E_OVER_CMD = 0x0A;  // cola de comandos llena
        public const byte RET_E_OVER_NOD = 0x0B;  // cola de nodos llena
        public const byte RET_E_SLK_CAP = 0x18;  // Error de captura SLK
        public const byte RET_E_SLK_LON = 0x19;  // Error de longitud en SLK
        public const byte RET_E_SLK_HWA = 0x1A;  // Error de comando en SLK
        public const byte RET_E_COM_OPEN = 0xFB;  // Error al intentar abrir puerto
        public const byte RET_E_COM_PAR = 0xFC;  // Error de configuración del puerto
        public const byte RET_E_COM_ERR = 0xFD;  // Error en comunicaciones
        public const byte RET_E_RUN = 0xFF;  // Función en ejecución

    }
}
