/*
 * Selects an undo scope by byte code: all is 0, sensor trim 1, analog output trim 2.
 */
namespace Li24HartCommandsLib {
    public enum UndoType : byte {
        UndoAll = 0,
        UndoSensorTrim = 1,
        UndoAnalogOutputTrim = 2
    };    
}
