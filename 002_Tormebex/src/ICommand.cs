/*
 * Declares the contract that command objects follow: checking reply bytes, sending with an
 * optional wait time, and calculating check bytes.
 */
namespace Tormebex {
    interface ICommand {
        bool CheckReturnBytes(byte[] checkBytes);
        bool CheckReturnBytes(byte[] checkBytes, byte commandValue);

        byte[] Send(int sleepTime = 100);
        byte[] Send(byte[] sendBytes, int sleepTime = 100);

        byte[] CalcCheckByte();
    }
}
