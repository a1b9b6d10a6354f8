/*
 * testcvMouse01.c - a STAND-IN for the microscope camera program. It is NOT the
 * real camera program.
 *
 * SECMGUI's Tools > microscope > Open starts camera\testcvMouse01.exe under the
 * program's folder (SECMMainForm.CreateCramera) and Close ends it by process
 * name (KillProcess("testcvMouse01")). Nothing is ever sent to it or read from
 * it. The camera and its program can't be had here, so this one only stays
 * running, showing nothing, until it is ended.
 *
 * Build:  gcc -O2 -o testcvMouse01.exe testcvMouse01.c
 */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();                           /* until a signal ends it */
}
