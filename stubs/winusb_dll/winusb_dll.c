/*
 * winusb_dll.c - a STAND-IN for the SECM instrument. It is NOT the real device.
 *
 * SECMGUI talks to a USB potentiostat (with SECM probe positioner) through the
 * native helper winusb_dll.dll (src/IOControl_c.cs): open, read, read_async,
 * write, close, each moving one 512-byte frame of little-endian float32 values.
 * That instrument, with a cell attached, can't be had here. This library takes
 * its place and behaves like the potentiostat with a dummy cell attached: a
 * plain resistor of R_DUMMY ohms. Nothing is canned: every reply and every data
 * point is computed from the frames the program sent.
 *
 *   technique frame (code at offset 0, 1000..6007, 8000)
 *                   kept; answered with the reply layout the program decodes
 *                   (decode_XXX_paramter_struct): code @0, result @8, ...
 *   7000 start      streams the data the kept frame describes, then a count-0
 *                   frame [code, 0, 0...] ends the run
 *   7001 stop       ends the stream with a count-0 frame
 *   7002 pause      stops the stream and ends the current read with a count-0 frame
 *   7003 resume     streams the rest of the points
 *   5000            impedance family: streams raw (current, potential) sine
 *                   samples at once (no reply, no 7000), then a count-0 frame
 *   7101            link query: answered with 7101 at offset 0
 *   7500 / 7502     probe positioner move/reset and status (PMForm.cs)
 *
 * Field offsets are the byte offsets of src/Protocol_Analysis_up.FieldStarts.cs.
 * Data frame: @0 technique code, @4 number of floats that follow, @8 records.
 * Reply result @8: 0 accepted, 1 rejected (cannot run: a zero divisor such as
 * the sample interval, no points, more than MAX_POINTS, an unknown code).
 * A technique frame, a 5000 frame and 7000 first drop frames nobody read, so a
 * stale reply or end frame is never taken for the next one.
 *
 * Build:  gcc -shared -fPIC -O2 -o winusb_dll.dll winusb_dll.c -lpthread -lm
 * The exported names clash with libc's open/read/write/close, so this file must
 * never include <unistd.h> or <fcntl.h> nor call those functions, and must not
 * be linked with -Bsymbolic.
 *
 * Environment:
 *   SECM_SIM_SPEED  unset or "fast": each data frame takes DEFAULT_FRAME_MS;
 *                   "0" or "max": no pacing at all;
 *                   a number x > 0: the instrument's own timing, x times faster
 *                   (1 = real time); at most 2 s per frame.
 *   SECM_SIM_DEBUG  "1": log every frame received and replied to stderr.
 */
#define _POSIX_C_SOURCE 200809L

#include <math.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* ---- the dummy cell, the instrument and the positioner ---------------------- */
#define R_DUMMY          10000.0   /* ohm: the dummy cell */
#define REST_POTENTIAL   0.215     /* V: what the instrument reads at open circuit */
#define C_DOUBLE_LAYER   1.0e-7    /* F: seen only by the fast iR test, see ir_current() */
#define MOTOR_RANGE      25000.0   /* stepper motors move within +-MOTOR_RANGE */
#define PIEZO_RANGE      100.0     /* piezo moves within +-PIEZO_RANGE */
#define APPROACH_TRAVEL  1000.0    /* um: longest approach when no stop current is met */
#define IR_SAMPLE_TIME   5.0e-6    /* s: iR test sampling; IR1.cs/IR2.cs assume 5 us */
#define IR_BASELINE      1000      /* iR test samples before the step (IR1/IR2: 1000) */
#define IR_AFTER         1000      /* iR test samples after the step ends */
#define IR_ADC_LEVELS    32768.0   /* iR test: the current is read in steps of range / levels */
#define ADC_RATE         1.0e6     /* Hz: impedance sampling at >= 1 kHz */
#define ADC_WINDOW       4000      /* at >= 1 kHz the analysis (Complex_impedance.cs) takes the
                                      whole periods of 1e6/f samples that fit in 4000 */
/* The program's impedance code corrects a phase of f * 0.00037 degrees at and
 * above 1 kHz (Complex_impedance.cs, acv_Complex_impedance.cs): a lag of the
 * current channel of 0.00037/360 s. The current samples carry that lag there. */
#define CURRENT_LAG      (0.00037 / 360.0)
#define PI               3.14159265358979323846

/* ---- limits and framing ----------------------------------------------------- */
#define MAX_POINTS       4000000L  /* a run with more points is rejected */
#define MAX_SEGMENTS     1000000L
#define FRAME_BYTES      512
#define FRAME_FLOATS     128
#define QUEUE_CAP        256       /* frames waiting to be read */
#define DATA_BACKLOG     64        /* the generator waits while this many are queued */
#define DEFAULT_FRAME_MS 10.0      /* pacing of a data frame by default */
#define SAMPLE_FRAME_MS  1.0       /* pacing of an impedance sample frame by default */

/* Command and reply codes (float at offset 0). */
enum {
    CMD_START = 7000, CMD_STOP = 7001, CMD_PAUSE = 7002, CMD_RESUME = 7003,
    CMD_LINK = 7101, CODE_IMPEDANCE = 5000, CODE_IR_TEST = 8000, CODE_QUICK_OCV = 1006,
    PM_MOVE = 7500, PM_STATUS = 7502
};
/* GlobalParameter.PMActionModelist */
enum {
    PM_STEP_MODE = 1, PM_MOTO_X = 2, PM_MOTO_Y = 3, PM_MOTO_Z = 4, PM_PZR_MODE = 6,
    PM_X_ADD = 10, PM_Z_MINUS = 15, PM_RESET_ALL = 20, PM_SET_ORIGIN = 21
};
/* Status codes of a move reply (GlobalParameter.PMerrorlist). */
enum {
    PM_MOTOR_MOVED = 0, PM_MOTOR_RESET = 1, PM_PIEZO_MOVED = 2, PM_PIEZO_RESET = 3,
    PM_MOTOR_OUT_OF_RANGE = 4, PM_PIEZO_OUT_OF_RANGE = 5
};

/* How the k-th point of a kept program becomes a record. */
enum kind {
    K_E_AXIS,     /* (E, i1, i2): the program's value is the applied potential */
    K_PULSE_DIFF, /* (E, i1, i2): E the step potential, i the difference current */
    K_T_AXIS,     /* (t, i1, i2): the value is the potential applied at time t */
    K_OCV,        /* (t, E, E_we2): the rest potential over time */
    K_GALVANO,    /* (E, i1, i2): the value is the applied current, E = i R clipped */
    K_IMPEDANCE,  /* (i, E): raw sine samples */
    K_IR_TEST,    /* (t, i1, 0): potential step transient */
    K_APPROACH,   /* probe moves down in Z */
    K_LINE_SCAN,  /* probe moves along one axis */
    K_RASTER      /* probe scans an X-Y grid */
};

/* A piece of a program: n points from 'from' to 'to' (linearly), the m-th
 * (m = 1..n) at time t0 + dur*m/n. Holds without points only advance the clock. */
typedef struct { double from, to, t0, dur; long n, first; } segment;

typedef struct {
    int valid;                        /* the kept frame can run */
    int code;                         /* technique code, echoed at offset 0 */
    int kind;
    int stride;                       /* floats per record */
    unsigned char frame[FRAME_BYTES]; /* the kept frame */
    long npoints;
    double clock;                     /* s: length of the program (without quiet time) */
    double quiet;                     /* s: quiet time before the first point */
    double frame_ms;                  /* default pacing of one frame */
    segment *seg;                     /* segment programs */
    long nseg, cap;
    double e_high, e_low;             /* galvanostatic potential limits */
    double offset, amp, freq, rate, lag;   /* impedance */
    double ir_e2, ir_reff, ir_tau, ir_q;   /* iR test */
    long ir_step;
    int ir_trial;                     /* a trial compensation level: the step and its settling */
    double p0[3];                     /* probe start position */
    double e_probe;                   /* probe potential */
    int axis, axis2;                  /* scan axis; raster: long-travel axis, other axis */
    double step, step2;               /* increments along axis and axis2 */
    long n_long;                      /* raster points per line */
    double servo_dir, servo_inc, servo_max; /* constant-current Z servo */
} program;

/* The values the program plots of one record (for the parameter reply). */
typedef struct { double x, y1, y2; } summary;

static struct {
    pthread_mutex_t lock;
    pthread_cond_t frames_cv;         /* a frame was queued */
    pthread_cond_t gen_cv;            /* run state changed or the queue shrank */
    unsigned char queue[QUEUE_CAP][FRAME_BYTES];
    int q_head, q_len;
    program prog;
    enum { IDLE, RUNNING, PAUSED } state;
    long next;                        /* next point to stream */
    unsigned long run_id;
    double motor[3], piezo[3];        /* positioner */
    double speed;                     /* <0 default, 0 no pacing, >0 real-time factor */
    int debug;
} dev = { .lock = PTHREAD_MUTEX_INITIALIZER, .speed = -1.0 };

static pthread_once_t init_once = PTHREAD_ONCE_INIT;

/* ---- small helpers ---------------------------------------------------------- */

static float get_f(const unsigned char *b, int off)
{
    float v;
    memcpy(&v, b + off, 4);
    return v;
}

static void put_f(unsigned char *b, int off, double v)
{
    float f = (float)v;
    memcpy(b + off, &f, 4);
}

/* A field of the kept frame at its byte offset (Protocol_Analysis_up.FieldStarts.cs). */
#define P(off) ((double)get_f(p->frame, (off)))

static long as_int(double v)
{
    return isfinite(v) && fabs(v) < 1e9 ? lround(v) : 0;
}

static void debug_log(const char *fmt, ...)
{
    va_list ap;
    if (!dev.debug)
        return;
    va_start(ap, fmt);
    fputs("[winusb stand-in] ", stderr);
    vfprintf(stderr, fmt, ap);
    fputc('\n', stderr);
    va_end(ap);
}

static void sleep_seconds(double s)
{
    struct timespec ts;
    if (s <= 0)
        return;
    ts.tv_sec = (time_t)s;
    ts.tv_nsec = (long)((s - (double)ts.tv_sec) * 1e9);
    nanosleep(&ts, NULL);
}

/* ---- the cell ---------------------------------------------------------------- */

static double cell_current(double e)
{
    return e / R_DUMMY;
}

/* WE2 current for the common header fields @36 We2Mode, @40 ConstantPotential,
 * @44 DifferencePotential (ALLConfig.WE2_mode: 1 off, 2 constant potential,
 * 3 scan, 4 difference scan, 5 open circuit). */
static double we2_current(const program *p, double e1)
{
    switch (as_int(P(36))) {
    case 2: return cell_current(P(40));
    case 3: return cell_current(e1);
    case 4: return cell_current(e1 + P(44));
    default: return 0.0;
    }
}

/* WE1 and WE2 currents at the WE1 potential e; @52 SwapWe1We2 swaps them. */
static void currents(const program *p, double e, double *i1, double *i2)
{
    double a = cell_current(e), b = we2_current(p, e);
    if (P(52) != 0) {
        double t = a;
        a = b;
        b = t;
    }
    *i1 = a;
    *i2 = b;
}

/* ---- segment programs --------------------------------------------------------- */

static long count_steps(double span, double step)
{
    double n;
    if (!(step > 0) || !isfinite(span))
        return -1;
    n = floor(fabs(span) / step + 0.5);
    return n > (double)MAX_POINTS ? -1 : (long)n;
}

/* Appends n points from 'from' to 'to' over dur seconds; 0 when too big. */
static int add_segment(program *p, double from, double to, long n, double dur)
{
    if (n < 0 || !isfinite(dur) || dur < 0 || p->npoints + n > MAX_POINTS)
        return 0;
    if (n > 0) {
        if (p->nseg == p->cap) {
            long cap = p->cap ? 2 * p->cap : 64;
            segment *s;
            if (cap > MAX_SEGMENTS)
                return 0;
            s = realloc(p->seg, (size_t)cap * sizeof *s);
            if (!s)
                return 0;
            p->seg = s;
            p->cap = cap;
        }
        p->seg[p->nseg].from = from;
        p->seg[p->nseg].to = to;
        p->seg[p->nseg].t0 = p->clock;
        p->seg[p->nseg].dur = dur;
        p->seg[p->nseg].n = n;
        p->seg[p->nseg].first = p->npoints;
        p->nseg++;
        p->npoints += n;
    }
    p->clock += dur;
    return 1;
}

/* A point at the current value, at the current time. */
static int add_point(program *p, double v)
{
    return add_segment(p, v, v, 1, 0.0);
}

/* A linear sweep sampled every 'step' (value units), dt seconds per point. */
static int add_sweep(program *p, double from, double to, double step, double dt)
{
    long n = count_steps(to - from, step);
    return n >= 0 && add_segment(p, from, to, n, (double)n * dt);
}

/* A constant value for dur seconds, sampled every si seconds. */
static int add_level(program *p, double v, double dur, double si)
{
    long n = dur > 0 ? count_steps(dur, si) : 0;
    return n >= 0 && add_segment(p, v, v, n, dur > 0 ? dur : 0.0);
}

/* A pulse of width w with one sample at its end. */
static int add_pulse(program *p, double v, double w)
{
    return add_segment(p, v, v, 1, w > 0 ? w : 0.0);
}

/* A time without samples. */
static int add_hold(program *p, double dur)
{
    return add_segment(p, 0, 0, 0, dur > 0 ? dur : 0.0);
}

static void segment_value(const program *p, long k, double *value, double *t)
{
    long lo = 0, hi = p->nseg - 1;
    const segment *g;
    double frac;
    while (lo < hi) {
        long mid = (lo + hi + 1) / 2;
        if (p->seg[mid].first <= k)
            lo = mid;
        else
            hi = mid - 1;
    }
    g = &p->seg[lo];
    frac = (double)(k - g->first + 1) / (double)g->n;
    *value = g->from + (g->to - g->from) * frac;
    *t = g->t0 + g->dur * frac;
}

/* ---- technique programs (offsets: Protocol_Analysis_up.FieldStarts.cs) ------------------ */
/* Each returns 0 when the frame can run, or the result code to reply (1). */

static int setup_cv(program *p)        /* 1000 */
{
    double ei = P(56), v1 = P(60), v2 = P(64), ef = P(68), rate = fabs(P(72));
    double si = fabs(P(80)), e = ei;
    long segs = as_int(P(76)), j;
    int terminate = P(92) != 0;
    p->quiet = P(84);
    if (!(si > 0) || !(rate > 0) || segs < 1 || segs > MAX_SEGMENTS)
        return 1;
    if (!add_point(p, ei))
        return 1;
    for (j = 1; j <= segs; j++) {             /* Ei -> V1 -> V2 -> V1 ... */
        double target = (j % 2) ? v1 : v2;
        if (j == segs && terminate)
            target = ef;
        if (!add_sweep(p, e, target, si, si / rate))
            return 1;
        e = target;
    }
    return 0;
}

static int setup_lsv(program *p)       /* 1001 */
{
    double ei = P(56), ef = P(60), rate = fabs(P(64)), si = fabs(P(68));
    p->quiet = P(72);
    if (!(si > 0) || !(rate > 0))
        return 1;
    return add_point(p, ei) && add_sweep(p, ei, ef, si, si / rate) ? 0 : 1;
}

/* SV (1002) and TP (1003): segments go Ei -> Ef -> Ei ... */
static int setup_sv_tp(program *p, int tp)
{
    double ei = P(56), ef = P(60), step, dt, hold = 0;
    long segs, j;
    if (tp) {
        double rate = fabs(P(68));
        hold = P(64);
        segs = as_int(P(72));
        step = fabs(P(76));
        p->quiet = P(80);
        if (!(rate > 0))
            return 1;
        dt = step / rate;
    } else {
        step = fabs(P(64));
        dt = P(68);                        /* StepPeriod */
        segs = as_int(P(72));
        p->quiet = P(76);
    }
    if (!(step > 0) || segs < 1 || segs > MAX_SEGMENTS || !add_point(p, ei))
        return 1;
    for (j = 1; j <= segs; j++) {
        double from = (j % 2) ? ei : ef, to = (j % 2) ? ef : ei;
        if (!add_sweep(p, from, to, step, dt))
            return 1;
        if (tp && (j % 2) && !add_hold(p, hold))   /* FinalPotentialHoldTime */
            return 1;
    }
    return 0;
}

/* CA (1004) and CC (1005): steps alternate First, Second, First ... The client
 * integrates CC's current itself (CCControl.sum_cc), so both send currents. */
static int setup_ca_cc(program *p)
{
    double e1 = P(60), e2 = P(64), width = P(68), si = P(76);
    long steps = as_int(P(72)), s;
    p->quiet = P(80);
    if (!(si > 0) || !(width > 0) || steps < 1 || steps > MAX_SEGMENTS)
        return 1;
    for (s = 0; s < steps; s++)
        if (!add_level(p, (s % 2) ? e2 : e1, width, si))
            return 1;
    return 0;
}

static int setup_ocv(program *p)       /* 1006, also the quick OCV frame [1006, 18, ...] */
{
    double run = P(56), si = P(60), high = P(64), low = P(68);
    if (!(si > 0))
        return 1;
    /* Leaving the limit potentials ends the run: the rest potential is constant,
     * so outside them only the first point is taken. */
    if (high > low && (REST_POTENTIAL > high || REST_POTENTIAL < low))
        return add_level(p, REST_POTENTIAL, si, si) ? 0 : 1;
    return add_level(p, REST_POTENTIAL, run, si) ? 0 : 1;
}

static int setup_itc(program *p)       /* 1007 */
{
    double si = P(64);
    p->quiet = P(68);
    if (!(si > 0))
        return 1;
    return add_level(p, P(56), P(60), si) ? 0 : 1;
}

static int setup_be(program *p)        /* 1008 */
{
    double e = P(56), ratio = P(60), run = P(64), si = P(68);
    double pre_e = P(76), pre_t = P(80);
    if (!(si > 0))
        return 1;
    if (pre_t > 0 && !add_level(p, pre_e, pre_t, si))
        return 1;
    /* Electrolysis ends when i/i0 falls to EndCurrentRatio; through a resistor
     * the current stays at i0, so that happens at once only for a ratio >= 1. */
    if (ratio >= 1)
        return add_level(p, e, si, si) ? 0 : 1;
    return add_level(p, e, run, si) ? 0 : 1;
}

/* MPS (1010, potentials) and MCS (4007, currents): 12 (value, time) steps at
 * 56 + 8k / 60 + 8k; steps with a time <= 0 are skipped. */
static int setup_step_table(program *p, int mcs)
{
    long cycles = as_int(mcs ? P(152) : P(156)), c;
    double si = mcs ? P(156) : P(160);
    int k;
    p->quiet = mcs ? P(160) : P(164);
    if (mcs) {
        p->e_high = P(164);
        p->e_low = P(168);
    }
    if (!(si > 0) || cycles < 1 || cycles > MAX_SEGMENTS)
        return 1;
    for (c = 0; c < cycles; c++)
        for (k = 0; k < 12; k++) {
            double t = P(60 + 8 * k);
            if (t > 0 && !add_level(p, P(56 + 8 * k), t, si))
                return 1;
        }
    return 0;
}

/* DPV 2000, NPV 2001, DNPV 2002, SWV 2003: one point per step of the staircase
 * Ei -> Ef by IncrementPotential; the point is at the step potential. NPV's
 * current is its pulse's own; the others measure a difference, see
 * pulse_difference(). */
static int setup_staircase(program *p)
{
    double ei = P(56), ef = P(60), inc = fabs(P(64)), period;
    switch (p->code) {
    case 2000: period = P(76); p->quiet = P(84); break;
    case 2001: period = P(72); p->quiet = P(80); break;
    case 2002: period = P(80); p->quiet = P(88); break;
    default:                               /* SWV: one square-wave period per step */
        if (!(P(72) > 0))
            return 1;
        period = 1.0 / P(72);
        p->quiet = P(80);
        break;
    }
    if (!(inc > 0))
        return 1;
    return add_point(p, ei) && add_sweep(p, ei, ef, inc, period) ? 0 : 1;
}

/* DPA 4001, DDPA 4002, TPA 4003, IPAD 4004: pulse programs over time, one
 * sample at the end of every pulse (DDPAControl pairs them 1-2, 3-4); cleaning
 * steps are not sampled. The initial potential is held during the quiet time. */
static int setup_pulses(program *p)
{
    long cycles, c;
    switch (p->code) {
    case 4001: cycles = as_int(P(84)); p->quiet = P(88); break;
    case 4002: cycles = as_int(P(108)); p->quiet = P(112); break;
    case 4003: cycles = as_int(P(92)); p->quiet = P(96); break;
    default: cycles = as_int(P(104)); p->quiet = P(108); break;
    }
    if (cycles < 1 || cycles > MAX_SEGMENTS)
        return 1;
    for (c = 0; c < cycles; c++) {
        int ok;
        switch (p->code) {
        case 4001:                         /* cleaning, first pulse, second pulse */
            ok = add_hold(p, P(64)) && add_pulse(p, P(68), P(72)) && add_pulse(p, P(76), P(80));
            break;
        case 4002:                         /* cleaning 1, pulses 1-2, cleaning 2, pulses 3-4 */
            ok = add_hold(p, P(64)) && add_pulse(p, P(68), P(72)) && add_pulse(p, P(76), P(80))
                && add_hold(p, P(88)) && add_pulse(p, P(92), P(96)) && add_pulse(p, P(100), P(104));
            break;
        case 4003:                         /* three pulses; Final/Increment (60, 88) unused */
            ok = add_pulse(p, P(64), P(68)) && add_pulse(p, P(72), P(76)) && add_pulse(p, P(80), P(84));
            break;
        default:                           /* initial hold, forward and reverse scan, hold,
                                              oxidation, reduction: each sampled at its end */
            ok = add_pulse(p, P(56), P(60)) && add_pulse(p, P(64), P(68)) && add_pulse(p, P(72), P(76))
                && add_pulse(p, P(80), P(84)) && add_pulse(p, P(88), P(92)) && add_pulse(p, P(96), P(100));
            break;
        }
        if (!ok)
            return 1;
    }
    return 0;
}

static int setup_cp(program *p)        /* 4005: cathodic current negative, anodic positive */
{
    double ic = -fabs(P(56)), ia = fabs(P(60)), tc = P(64), ta = P(68), si = P(88);
    int cathodic = as_int(P(80)) == 0;     /* InitialPolarity: 0 cathodic, 1 anodic */
    long segs = as_int(P(84)), j;
    p->e_high = P(72);
    p->e_low = P(76);
    if (!(si > 0) || segs < 1 || segs > MAX_SEGMENTS)
        return 1;
    for (j = 0; j < segs; j++, cathodic = !cathodic)
        if (!add_level(p, cathodic ? ic : ia, cathodic ? tc : ta, si))
            return 1;
    return 0;
}

static int setup_cpcr(program *p)      /* 4006: current ramp at ScanRate A/s */
{
    double i0 = P(56), i1 = P(60), rate = fabs(P(64)), si = P(76);
    p->e_high = P(68);
    p->e_low = P(72);
    if (!(si > 0) || !(rate > 0))
        return 1;
    return add_point(p, i0) && add_sweep(p, i0, i1, rate * si, si) ? 0 : 1;
}

static int setup_impedance(program *p) /* 5000: IMP, IMPP, IMPT, ACV, SHACV */
{
    double f = P(64);
    long per_cycle = as_int(P(76)), cycles = as_int(P(80));
    p->offset = P(56);
    p->amp = P(60);
    p->freq = f;
    p->quiet = P(68);
    p->frame_ms = SAMPLE_FRAME_MS;
    if (!(f > 0) || !isfinite(f))
        return 1;                          /* no samples, only the count-0 frame */
    if (f < 1000) {                        /* SamplePreCycles per period, NumberOfCycles periods */
        if (per_cycle < 1)
            per_cycle = 400;
        if (cycles < 1)
            cycles = 1;
        if ((double)per_cycle * (double)cycles > (double)MAX_POINTS)
            return 1;
        p->rate = (double)per_cycle * f;
        p->npoints = per_cycle * cycles;
        p->lag = 0;
    } else {                               /* the converter at 1 MHz, the analysed window: */
        double per = ADC_RATE / f;         /* the whole periods that fit in ADC_WINDOW samples */
        p->rate = ADC_RATE;
        p->npoints = (long)floor(per * floor(ADC_WINDOW / per));
        p->lag = CURRENT_LAG;
    }
    p->clock = (double)p->npoints / p->rate;
    return 0;
}

/* 8000, the iR test (IRComp.cs send_para/send_ir3): @12 compensation value,
 * @56 potential, @60 step amplitude, @64 step time, @72 sensitivity index.
 * The step is seen through the electrode's double-layer capacitance in series
 * with the resistor: a bare resistor gives a flat step that IR1/IR2 can't read
 * (they extrapolate a decay back to the step). The compensation removes
 * value * SentoR(sensitivity) / 65536 ohm (the inverse of IRComp.ir3). A frame
 * with a compensation value is a trial level (send_ir3): its trace is the step
 * and its settling, without baseline or return, which getdec reads for ringing.
 * The converter reads the current in steps of its range (10^-sensitivity A) /
 * IR_ADC_LEVELS, so the settled current reads 0. */
static int setup_ir_test(program *p)
{
    long steps = count_steps(P(64), IR_SAMPLE_TIME), sens = as_int(P(72));
    double r_comp = (sens >= 1 && sens <= 8) ? P(12) * pow(10.0, (double)sens) / 65536.0 : 0.0;
    if (steps < 1 || steps > MAX_POINTS - IR_BASELINE - IR_AFTER)
        return 1;
    p->ir_e2 = P(60);
    p->ir_step = steps;
    p->ir_reff = R_DUMMY - r_comp;
    if (!(p->ir_reff > 0.01 * R_DUMMY))
        p->ir_reff = 0.01 * R_DUMMY;       /* over-compensated: the fastest it gets */
    p->ir_tau = p->ir_reff * C_DOUBLE_LAYER;
    p->ir_trial = P(12) != 0;
    p->ir_q = (sens >= 1 && sens <= 13) ? pow(10.0, -(double)sens) / IR_ADC_LEVELS : 0.0;
    p->npoints = (p->ir_trial ? 0 : IR_BASELINE) + steps + IR_AFTER;
    p->clock = (double)p->npoints * IR_SAMPLE_TIME;
    return 0;
}

/* ---- SECM probe techniques 6000..6007 ----------------------------------------- */

/* Ends when the current leaves the window given by the stop-current fields.
 * The resistor's current doesn't depend on the probe, so either the first point
 * stops the run or none does. */
static int stop_current(double i, int mode, double hi_ratio, double lo_ratio, int has_ratio,
                        double hi_abs, double lo_abs)
{
    if (mode == 1)                         /* absolute current */
        return i >= hi_abs || i <= lo_abs;
    if (mode == 0 && has_ratio)            /* ratio to the first point: 1 here */
        return 1.0 >= hi_ratio || 1.0 <= lo_ratio;
    return 0;
}

static void constant_current_servo(program *p, double i_set, double tol, double zinc, double zmax)
{
    double i = cell_current(p->e_probe);
    /* too much current: move away (+Z); too little: approach (-Z) */
    p->servo_dir = i > i_set + fabs(tol) ? 1.0 : (i < i_set - fabs(tol) ? -1.0 : 0.0);
    p->servo_inc = fabs(zinc);
    p->servo_max = fabs(zmax);
}

static long scan_points(double dist, double inc)
{
    long n = count_steps(dist, fabs(inc));
    return n < 0 ? -1 : n + 1;
}

static int setup_probe(program *p)
{
    int k;
    long n = 0, n2;
    for (k = 0; k < 3; k++)
        p->p0[k] = dev.motor[k] + dev.piezo[k];
    switch (p->code) {
    case 6000: case 6001:                  /* PACU, PAC: approach along -Z */
        p->kind = K_APPROACH;
        p->stride = 7;
        p->e_probe = P(56);
        p->step = fabs(P(108));
        p->quiet = P(120);
        if (!(p->step > 0) || APPROACH_TRAVEL / p->step >= (double)MAX_POINTS)
            return 1;
        n = (long)floor(APPROACH_TRAVEL / p->step) + 1;
        if (stop_current(cell_current(p->e_probe), (int)as_int(P(80)), P(84), P(88), 1, P(92), P(96)))
            n = 1;
        p->clock = (double)n * P(116);
        break;
    case 6002: case 6003: case 6004:       /* PSCA, PSCP, PSCCC: along ScanDirection */
        {
            int dir = p->code == 6002 ? 96 : p->code == 6003 ? 60 : 100;
            p->kind = K_LINE_SCAN;
            p->stride = p->code == 6004 ? 3 : 7;
            p->axis = (int)as_int(P(dir));
            if (p->axis < 0 || p->axis > 2)
                p->axis = 0;
            p->step = fabs(P(dir + 8)) * (P(dir + 4) < 0 ? -1.0 : 1.0);
            n = scan_points(P(dir + 4), P(dir + 8));
            p->quiet = P(dir + 16);
            if (n < 1)
                return 1;
            if (p->code != 6003)
                p->e_probe = P(56);
            if (p->code == 6002
                && stop_current(cell_current(p->e_probe), (int)as_int(P(80)), 0, 0, 0, P(84), P(88)))
                n = 1;
            if (p->code == 6004)
                constant_current_servo(p, P(80), P(84), P(88), P(92));
            p->clock = (double)n * P(dir + 12);
        }
        break;
    default:                               /* SECMA, SECMP, SECMCC: X-Y raster */
        {
            int dir = p->code == 6005 ? 96 : p->code == 6006 ? 60 : 100;
            double inc = fabs(P(dir + 16)), dx = P(dir + 4), dy = P(dir + 8);
            p->kind = K_RASTER;
            p->stride = 3;
            p->axis = as_int(P(dir)) == 1 ? 1 : 0;   /* long travel direction: 0 X, 1 Y */
            p->axis2 = 1 - p->axis;
            p->step = inc * ((p->axis ? dy : dx) < 0 ? -1.0 : 1.0);
            p->step2 = inc * ((p->axis ? dx : dy) < 0 ? -1.0 : 1.0);
            p->n_long = scan_points(p->axis ? dy : dx, inc);
            n2 = scan_points(p->axis ? dx : dy, inc);
            p->quiet = P(dir + 24);
            if (p->n_long < 1 || n2 < 1 || (double)p->n_long * (double)n2 > (double)MAX_POINTS)
                return 1;
            n = p->n_long * n2;
            if (p->code != 6006)
                p->e_probe = P(56);
            if (p->code == 6005
                && stop_current(cell_current(p->e_probe), (int)as_int(P(80)), 0, 0, 0, P(84), P(88)))
                n = 1;
            if (p->code == 6007)
                constant_current_servo(p, P(80), P(84), P(88), P(92));
            p->clock = (double)n * P(dir + 20);
        }
        break;
    }
    if (n > MAX_POINTS)
        return 1;
    p->npoints = n;
    if (!(p->clock > 0))
        p->clock = 0;
    return 0;
}

static void probe_position(const program *p, long k, double pos[3])
{
    int a;
    for (a = 0; a < 3; a++)
        pos[a] = p->p0[a];
    if (p->kind == K_APPROACH) {
        pos[2] -= (double)k * p->step;
    } else if (p->kind == K_LINE_SCAN) {
        pos[p->axis] += (double)k * p->step;
    } else {
        pos[p->axis] += (double)(k % p->n_long) * p->step;
        pos[p->axis2] += (double)(k / p->n_long) * p->step2;
    }
    if (p->servo_dir != 0)
        pos[2] += p->servo_dir * fmin((double)k * p->servo_inc, p->servo_max);
}

/* ---- records ------------------------------------------------------------------- */

static double clip(double v, double low, double high)
{
    if (high > low)                        /* limits given */
        return v > high ? high : (v < low ? low : v);
    return v;
}

/* iR test current at sample k, as the converter reads it (in steps of ir_q):
 * baseline, step E2 for ir_step samples, back; a trial level only the step and
 * its settling. */
static double ir_current(const program *p, long k)
{
    double i0 = p->ir_e2 / p->ir_reff, i;
    if (p->ir_trial)
        i = i0 * exp(-(double)k * IR_SAMPLE_TIME / p->ir_tau);
    else if (k < IR_BASELINE)
        i = 0.0;
    else if (k < IR_BASELINE + p->ir_step)
        i = i0 * exp(-(double)(k - IR_BASELINE) * IR_SAMPLE_TIME / p->ir_tau);
    else
        i = -i0 * (1.0 - exp(-(double)p->ir_step * IR_SAMPLE_TIME / p->ir_tau))
            * exp(-(double)(k - IR_BASELINE - p->ir_step) * IR_SAMPLE_TIME / p->ir_tau);
    return p->ir_q > 0 ? p->ir_q * round(i / p->ir_q) : i;
}

/* The difference current at step potential e (@68 Amplitude): DPV the current at
 * the end of the pulse e + amplitude less the one just before it (at e), DNPV that
 * at the end of its second pulse (e + amplitude) less that at the end of its
 * first (e), SWV the forward half-cycle's (e + amplitude) less the reverse one's
 * (e - amplitude). WE2 likewise, at the potentials its mode gives. */
static void pulse_difference(const program *p, double e, double *i1, double *i2)
{
    double a = P(68), b1, b2;
    currents(p, e + a, i1, i2);
    currents(p, p->code == 2003 ? e - a : e, &b1, &b2);
    *i1 -= b1;
    *i2 -= b2;
}

/* Fills rec (p->stride floats) with the k-th record and s with what is plotted. */
static void make_record(const program *p, long k, float *rec, summary *s)
{
    double v = 0, t = 0, e, i1 = 0, i2 = 0, pos[3] = { 0, 0, 0 };
    double r[7] = { 0, 0, 0, 0, 0, 0, 0 };
    int j;
    switch (p->kind) {
    case K_E_AXIS:
        segment_value(p, k, &v, &t);
        currents(p, v, &i1, &i2);
        r[0] = v; r[1] = i1; r[2] = i2;
        break;
    case K_PULSE_DIFF:
        segment_value(p, k, &v, &t);
        pulse_difference(p, v, &i1, &i2);
        r[0] = v; r[1] = i1; r[2] = i2;
        break;
    case K_T_AXIS:
        segment_value(p, k, &v, &t);
        currents(p, v, &i1, &i2);
        r[0] = t; r[1] = i1; r[2] = i2;
        break;
    case K_OCV:                            /* WE2 at open circuit reads the rest potential too */
        segment_value(p, k, &v, &t);
        r[0] = t; r[1] = v;
        switch (as_int(P(36))) {
        case 2: r[2] = P(40); break;
        case 3: case 5: r[2] = v; break;
        case 4: r[2] = v + P(44); break;
        default: r[2] = 0; break;
        }
        break;
    case K_GALVANO:                        /* the cell's potential, clipped by the limits */
        segment_value(p, k, &v, &t);
        e = clip(v * R_DUMMY, p->e_low, p->e_high);
        currents(p, e, &i1, &i2);
        r[0] = e; r[1] = i1; r[2] = i2;
        break;
    case K_IMPEDANCE:
        t = (double)k / p->rate;
        r[0] = cell_current(p->offset + p->amp * sin(2 * PI * p->freq * (t - p->lag)));
        r[1] = p->offset + p->amp * sin(2 * PI * p->freq * t);
        break;
    case K_IR_TEST:
        r[0] = (double)k * IR_SAMPLE_TIME;
        r[1] = ir_current(p, k);
        r[2] = 0;
        break;
    default:                               /* probe techniques */
        probe_position(p, k, pos);
        currents(p, p->e_probe, &i1, &i2);
        r[0] = pos[0]; r[1] = pos[1]; r[2] = pos[2];
        if (p->code == 6003) {             /* PSCP: X Y Z . E1 . E2, the probe at open circuit */
            r[4] = REST_POTENTIAL;
            switch (as_int(P(36))) {       /* WE2 read as in the OCV record */
            case 2: r[6] = P(40); break;
            case 3: case 5: r[6] = REST_POTENTIAL; break;
            case 4: r[6] = REST_POTENTIAL + P(44); break;
            default: r[6] = 0; break;
            }
        } else if (p->stride == 7) {       /* PAC, PACU, PSCA: X Y Z . i1 . i2 */
            r[4] = i1;
            r[6] = i2;
        } else if (p->code == 6005) {      /* SECMA: X Y i */
            r[2] = i1;
        } else if (p->code == 6006) {      /* SECMP: X Y E (probe at open circuit) */
            r[2] = REST_POTENTIAL;
        }
        break;
    }
    for (j = 0; j < p->stride; j++)
        rec[j] = (float)r[j];
    if (s) {
        s->x = rec[0];
        s->y1 = rec[1];
        s->y2 = p->stride > 2 ? rec[2] : 0;
        if (p->kind == K_APPROACH || p->kind == K_LINE_SCAN) {
            s->x = p->kind == K_APPROACH ? pos[2] : pos[p->axis];
            s->y1 = p->stride == 7 ? rec[4] : pos[2];   /* current, or the height */
            s->y2 = p->stride == 7 ? rec[6] : 0;
        }
    }
}

/* ---- the frame queue ----------------------------------------------------------- */

static void push_frame(const unsigned char *frame)
{
    int tail;
    if (dev.q_len == QUEUE_CAP) {          /* never expected: drop the oldest */
        dev.q_head = (dev.q_head + 1) % QUEUE_CAP;
        dev.q_len--;
    }
    tail = (dev.q_head + dev.q_len) % QUEUE_CAP;
    memcpy(dev.queue[tail], frame, FRAME_BYTES);
    dev.q_len++;
    pthread_cond_broadcast(&dev.frames_cv);
}

static void pop_frame(unsigned char *buf, int size)
{
    int n = (size > 0 && size < FRAME_BYTES) ? size : FRAME_BYTES;
    memcpy(buf, dev.queue[dev.q_head], (size_t)n);
    dev.q_head = (dev.q_head + 1) % QUEUE_CAP;
    dev.q_len--;
    pthread_cond_broadcast(&dev.gen_cv);
}

static void flush_frames(void)
{
    dev.q_head = 0;
    dev.q_len = 0;
    pthread_cond_broadcast(&dev.gen_cv);
}

/* The end of a stream: [code, 0, 0 ...]. */
static void push_end_frame(int code)
{
    unsigned char f[FRAME_BYTES];
    memset(f, 0, sizeof f);
    put_f(f, 0, code);
    push_frame(f);
    debug_log("-> end frame %d", code);
}

/* Up to as many records as fit from point 'first'; returns their number. */
static int build_data_frame(const program *p, long first, unsigned char *out)
{
    int per_frame = (FRAME_FLOATS - 2) / p->stride, n, r;
    long left = p->npoints - first;
    float rec[8];
    n = left < per_frame ? (int)left : per_frame;
    memset(out, 0, FRAME_BYTES);
    put_f(out, 0, p->code);
    put_f(out, 4, n * p->stride);
    for (r = 0; r < n; r++) {
        make_record(p, first + r, rec, NULL);
        memcpy(out + 8 + 4 * r * p->stride, rec, (size_t)(4 * p->stride));
    }
    return n;
}

static double frame_wait(const program *p, int records, int first)
{
    double w;
    if (dev.speed < 0)
        return p->frame_ms / 1000.0;
    if (dev.speed == 0 || p->npoints == 0)
        return 0;
    w = p->clock / (double)p->npoints * records / dev.speed;
    if (first && p->quiet > 0)
        w += p->quiet / dev.speed;
    return w > 2.0 ? 2.0 : w;
}

/* Streams the kept program while the state is RUNNING. */
static void *generator(void *arg)
{
    unsigned char frame[FRAME_BYTES];
    (void)arg;
    pthread_mutex_lock(&dev.lock);
    for (;;) {
        unsigned long run;
        long first;
        int n;
        double wait;
        while (dev.state != RUNNING || dev.q_len >= DATA_BACKLOG)
            pthread_cond_wait(&dev.gen_cv, &dev.lock);
        run = dev.run_id;
        first = dev.next;
        n = build_data_frame(&dev.prog, first, frame);
        wait = frame_wait(&dev.prog, n, first == 0);
        pthread_mutex_unlock(&dev.lock);
        sleep_seconds(wait);
        pthread_mutex_lock(&dev.lock);
        if (dev.state != RUNNING || dev.run_id != run || dev.next != first)
            continue;                      /* paused, stopped or restarted meanwhile */
        if (n > 0)
            push_frame(frame);
        dev.next += n;
        if (dev.next >= dev.prog.npoints) {
            push_end_frame(dev.prog.code);
            dev.state = IDLE;
        }
    }
    return NULL;
}

/* ---- what the instrument does with a frame -------------------------------------- */

static void free_program(program *p)
{
    free(p->seg);
    p->seg = NULL;
    p->nseg = p->cap = 0;
}

static void start_run(void)
{
    dev.next = 0;
    dev.run_id++;
    if (dev.prog.valid && dev.prog.npoints > 0) {
        dev.state = RUNNING;
        pthread_cond_broadcast(&dev.gen_cv);
    } else {
        dev.state = IDLE;
        push_end_frame(dev.prog.code);     /* nothing to run: release the reader */
    }
}

/* Builds the program a technique frame describes; returns the result code. */
static int build_program(program *p)
{
    p->stride = 3;
    p->frame_ms = DEFAULT_FRAME_MS;
    switch (p->code) {
    case 1000: p->kind = K_E_AXIS; return setup_cv(p);
    case 1001: p->kind = K_E_AXIS; return setup_lsv(p);
    case 1002: p->kind = K_E_AXIS; return setup_sv_tp(p, 0);
    case 1003: p->kind = K_E_AXIS; return setup_sv_tp(p, 1);
    case 1004: case 1005: p->kind = K_T_AXIS; return setup_ca_cc(p);
    case 1006: p->kind = K_OCV; return setup_ocv(p);
    case 1007: p->kind = K_T_AXIS; return setup_itc(p);
    case 1008: p->kind = K_T_AXIS; return setup_be(p);
    case 1010: p->kind = K_T_AXIS; return setup_step_table(p, 0);
    case 2001: p->kind = K_E_AXIS; return setup_staircase(p);
    case 2000: case 2002: case 2003: p->kind = K_PULSE_DIFF; return setup_staircase(p);
    case 4001: case 4002: case 4003: case 4004: p->kind = K_T_AXIS; return setup_pulses(p);
    case 4005: p->kind = K_GALVANO; return setup_cp(p);
    case 4006: p->kind = K_GALVANO; return setup_cpcr(p);
    case 4007: p->kind = K_GALVANO; return setup_step_table(p, 1);
    case CODE_IMPEDANCE: p->kind = K_IMPEDANCE; p->stride = 2; return setup_impedance(p);
    case 6000: case 6001: case 6002: case 6003: case 6004:
    case 6005: case 6006: case 6007: return setup_probe(p);
    case CODE_IR_TEST: p->kind = K_IR_TEST; return setup_ir_test(p);
    default: return 1;                     /* not a technique this instrument knows */
    }
}

/* The parameter reply in the layout the program decodes for this code. */
static void parameter_reply(const program *p, int result)
{
    unsigned char f[FRAME_BYTES];
    double xmin = 0, xmax = 0, y1min = 0, y1max = 0, y2min = 0, y2max = 0;
    double ymax = 0, y2abs = 0, duration = p->quiet + p->clock;
    long k;
    memset(f, 0, sizeof f);
    if (result == 0) {
        float rec[8];
        summary s;
        for (k = 0; k < p->npoints; k++) {
            make_record(p, k, rec, &s);
            if (k == 0) {
                xmin = xmax = s.x;
                y1min = y1max = s.y1;
                y2min = y2max = s.y2;
            }
            xmin = fmin(xmin, s.x);
            xmax = fmax(xmax, s.x);
            y1min = fmin(y1min, s.y1);
            y1max = fmax(y1max, s.y1);
            y2min = fmin(y2min, s.y2);
            y2max = fmax(y2max, s.y2);
            ymax = fmax(ymax, fabs(s.y1));
            y2abs = fmax(y2abs, fabs(s.y2));
        }
    }
    put_f(f, 0, p->code);
    put_f(f, 8, result);
    if (p->code >= 6000 && p->code <= 6004) {           /* probe layout */
        put_f(f, 12, p->p0[0]);
        put_f(f, 16, p->p0[1]);
        put_f(f, 20, p->p0[2]);
        put_f(f, 24, p->npoints);
        put_f(f, 28, ymax);
        put_f(f, 32, y2abs);
        put_f(f, 36, duration);
    } else if (p->code >= 6005 && p->code <= 6007) {    /* scan layout */
        put_f(f, 12, xmin);
        put_f(f, 16, y1min);
        put_f(f, 20, p->p0[2]);
        put_f(f, 24, p->npoints);
        put_f(f, 28, y2max);                            /* Zmax/Zmin: the third value */
        put_f(f, 32, y2min);
        put_f(f, 44, duration);
        put_f(f, 48, xmax);
        put_f(f, 52, y1max);
        put_f(f, 56, fabs(p->step));
        put_f(f, 60, fabs(p->step2));
    } else {                                            /* plain layout */
        put_f(f, 12, xmax);
        put_f(f, 16, xmin);
        put_f(f, 20, p->npoints);
        put_f(f, 24, ymax);
        put_f(f, 28, y2abs);
        put_f(f, 32, duration);
    }
    push_frame(f);
    debug_log("-> reply %d result %d, %ld points", p->code, result, p->npoints);
}

/* A technique frame: keep it, stop whatever ran, reply (5000: stream at once). */
static void technique_frame(const unsigned char *frame, int code)
{
    int result;
    free_program(&dev.prog);
    memset(&dev.prog, 0, sizeof dev.prog);
    memcpy(dev.prog.frame, frame, FRAME_BYTES);
    dev.prog.code = code;
    dev.state = IDLE;
    dev.run_id++;
    flush_frames();
    result = build_program(&dev.prog);
    if (result == 0 && dev.prog.npoints == 0)
        result = 1;                        /* nothing to measure */
    if (result != 0) {
        free_program(&dev.prog);
        dev.prog.npoints = 0;
        dev.prog.clock = 0;
    }
    dev.prog.valid = result == 0;
    if (code == CODE_IMPEDANCE)
        start_run();
    else
        parameter_reply(&dev.prog, result);
}

/* Probe move / reset [7500, 7501, ActionMode, Direction, MoveDistance, MoveSpeed,
 * Direction, CrystalDistance] and status [7502, OriginMode]. */
static void positioner_frame(const unsigned char *frame, int code)
{
    unsigned char f[FRAME_BYTES];
    int a, status = PM_MOTOR_MOVED;
    memset(f, 0, sizeof f);
    put_f(f, 0, code);
    if (code == PM_MOVE) {
        long mode = as_int(get_f(frame, 8)), dir = as_int(get_f(frame, 12));
        double distance = get_f(frame, 16), crystal = get_f(frame, 28);
        if (dir == PM_RESET_ALL || dir == PM_SET_ORIGIN) {
            if (mode == PM_PZR_MODE) {
                for (a = 0; a < 3; a++)
                    dev.piezo[a] = 0;
                status = PM_PIEZO_RESET;
            } else if (mode >= PM_MOTO_X && mode <= PM_MOTO_Z) {
                dev.motor[mode - PM_MOTO_X] = 0;
                status = PM_MOTOR_RESET;
            } else {
                for (a = 0; a < 3; a++)
                    dev.motor[a] = 0;
                status = PM_MOTOR_RESET;
            }
        } else if (dir >= PM_X_ADD && dir <= PM_Z_MINUS
                   && (mode == PM_STEP_MODE || mode == PM_PZR_MODE)) {
            int axis = (int)(dir - PM_X_ADD) / 2;
            double sign = ((dir - PM_X_ADD) % 2) ? -1.0 : 1.0;
            int piezo = mode == PM_PZR_MODE;
            double *pos = piezo ? &dev.piezo[axis] : &dev.motor[axis];
            double to = *pos + sign * (piezo ? crystal : distance);
            if (!isfinite(to) || fabs(to) > (piezo ? PIEZO_RANGE : MOTOR_RANGE)) {
                status = piezo ? PM_PIEZO_OUT_OF_RANGE : PM_MOTOR_OUT_OF_RANGE;
            } else {
                *pos = to;
                status = piezo ? PM_PIEZO_MOVED : PM_MOTOR_MOVED;
            }
        }                                  /* no mode chosen: nothing moves, status 0 */
        put_f(f, 8, status);
        for (a = 0; a < 3; a++) {
            put_f(f, 12 + 4 * a, dev.motor[a]);
            put_f(f, 24 + 4 * a, dev.piezo[a]);
        }
    } else {                               /* status */
        for (a = 0; a < 3; a++) {
            put_f(f, 8 + 4 * a, dev.motor[a]);
            put_f(f, 32 + 4 * a, dev.piezo[a]);
        }
    }
    push_frame(f);
    debug_log("-> positioner %d status %d motor %g %g %g piezo %g %g %g", code, status,
              dev.motor[0], dev.motor[1], dev.motor[2], dev.piezo[0], dev.piezo[1], dev.piezo[2]);
}

static void command(int code)
{
    unsigned char f[FRAME_BYTES];
    switch (code) {
    case CMD_START:
        flush_frames();
        start_run();
        break;
    case CMD_STOP:
        if (dev.state == RUNNING)
            push_end_frame(dev.prog.code);
        dev.state = IDLE;                  /* when paused the stream has already ended */
        dev.run_id++;
        break;
    case CMD_PAUSE:
        if (dev.state == RUNNING) {
            dev.state = PAUSED;
            push_end_frame(dev.prog.code);
        }
        break;
    case CMD_RESUME:
        if (dev.state == PAUSED) {
            dev.state = RUNNING;
            pthread_cond_broadcast(&dev.gen_cv);
        }
        break;
    default:                               /* CMD_LINK */
        memset(f, 0, sizeof f);
        put_f(f, 0, CMD_LINK);
        push_frame(f);
        break;
    }
}

/* ---- start-up ------------------------------------------------------------------ */

static void init(void)
{
    pthread_condattr_t attr;
    pthread_t thread;
    const char *speed = getenv("SECM_SIM_SPEED"), *debug = getenv("SECM_SIM_DEBUG");
    dev.debug = debug && debug[0] && strcmp(debug, "0") != 0;
    if (speed && speed[0] && strcmp(speed, "fast") != 0) {
        char *end;
        double x = strtod(speed, &end);
        if (strcmp(speed, "max") == 0)
            dev.speed = 0;
        else if (end != speed && isfinite(x) && x >= 0)
            dev.speed = x;
    }
    pthread_condattr_init(&attr);
    pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);
    pthread_cond_init(&dev.frames_cv, &attr);
    pthread_cond_init(&dev.gen_cv, &attr);
    pthread_condattr_destroy(&attr);
    if (pthread_create(&thread, NULL, generator, NULL) == 0)
        pthread_detach(thread);
    debug_log("stand-in instrument ready, R = %g ohm, speed %g", R_DUMMY, dev.speed);
}

/* ---- the exports (src/IOControl_c.cs) -------------------------------------------- */

intptr_t open(void)
{
    pthread_once(&init_once, init);
    return 1;                              /* a small handle: the program calls ToInt32() */
}

int close(intptr_t handle)
{
    (void)handle;                          /* the instrument keeps its state */
    return 1;
}

int write(intptr_t handle, int size, unsigned char *buf)
{
    float first;
    int code;
    (void)handle;
    pthread_once(&init_once, init);
    if (!buf || size < 4)
        return 1;
    memcpy(&first, buf, 4);
    if (!isfinite(first) || fabsf(first) > 1e6f)
        return 1;
    code = (int)lrintf(first);
    pthread_mutex_lock(&dev.lock);
    debug_log("<- frame %d", code);
    if (code == CMD_START || code == CMD_STOP || code == CMD_PAUSE || code == CMD_RESUME
        || code == CMD_LINK) {
        command(code);                     /* only bytes 0..3 exist (encode_send_command) */
    } else {
        unsigned char frame[FRAME_BYTES];
        memset(frame, 0, sizeof frame);
        memcpy(frame, buf, (size_t)(size < FRAME_BYTES ? size : FRAME_BYTES));
        if (code == PM_MOVE || code == PM_STATUS)
            positioner_frame(frame, code);
        else if ((code >= 1000 && code < 7000) || code == CODE_IR_TEST)
            technique_frame(frame, code);
        else
            debug_log("   ignored");
    }
    pthread_mutex_unlock(&dev.lock);
    return 1;
}

/* Blocking read of the next frame. */
int read(intptr_t handle, int size, unsigned char *buf)
{
    (void)handle;
    pthread_once(&init_once, init);
    pthread_mutex_lock(&dev.lock);
    while (dev.q_len == 0)
        pthread_cond_wait(&dev.frames_cv, &dev.lock);
    if (buf)
        pop_frame(buf, size);
    pthread_mutex_unlock(&dev.lock);
    return 1;
}

/* Read with a timeout: 0 when a frame was read, 1 on timeout (buf untouched). */
int read_async(intptr_t handle, int size, unsigned char *buf, int timeout_ms)
{
    struct timespec until;
    int timed_out = 0;
    (void)handle;
    pthread_once(&init_once, init);
    clock_gettime(CLOCK_MONOTONIC, &until);
    if (timeout_ms > 0) {
        until.tv_sec += timeout_ms / 1000;
        until.tv_nsec += (long)(timeout_ms % 1000) * 1000000L;
        if (until.tv_nsec >= 1000000000L) {
            until.tv_sec++;
            until.tv_nsec -= 1000000000L;
        }
    }
    pthread_mutex_lock(&dev.lock);
    while (dev.q_len == 0 && !timed_out)
        timed_out = pthread_cond_timedwait(&dev.frames_cv, &dev.lock, &until) != 0;
    if (dev.q_len > 0) {
        timed_out = 0;
        if (buf)
            pop_frame(buf, size);
    }
    pthread_mutex_unlock(&dev.lock);
    return timed_out ? 1 : 0;
}
