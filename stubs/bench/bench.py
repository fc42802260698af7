#!/usr/bin/env python3
# Stand-in for the bench device: the AdBlue pump test bench that PumpConection drives over a
# serial port, played on a pseudo-terminal. Standard library only.
#
# The bench sends "[AD41:<ARLA temperature>]" about every 0.5 s while idle (FormConeAutom looks
# for "AD41"). Each command byte a pump form writes starts a test kind from COMMANDS; the kind
# streams its frames "[ADn:value]" every 0.5 s and ends with "FIM" after its duration. 'y' stops
# the test and the bench goes back to idle. Values are ramps with noise, kept inside the ranges the
# forms judge. One command byte can be sent by several pump forms; its kind then carries every
# address their parsers read (a parser ignores addresses it does not read).
#
# Usage: bench.py [--port PATH] [--speed N] [--table]
#   --port   link to the pty slave (default $BENCH_PORT or /dev/ttyUSB0); a stale link is replaced
#   --speed  run test time N times faster (default $BENCH_SPEED or 1); idle frames keep 0.5 s
#   --table  print the command table and exit
# Received commands, test starts, stops and FIM are logged to stderr.

import argparse
import fcntl
import math
import os
import random
import select
import signal
import struct
import sys
import termios
import time
import tty
from collections import namedtuple

PERIOD = 0.5  # seconds between frame batches


# ---------------------------------------------------------------------------------------------
# Value sources. Each returns f(t, dur) -> text, or None for "not sent at this tick". A negative
# time counts back from the end of the test (-0.5 is the last tick).

def _abs(x, dur):
    return dur + x if x < 0 else x


def P(*pts, noise=0.0, nd=2):
    """Piecewise-linear through (time, value) points, flat before/after them, plus noise."""
    floor = 0.0 if min(v for _, v in pts) >= 0 else None

    def f(t, dur):
        ts = [(_abs(a, dur), v) for a, v in pts]
        v = ts[0][1] if t < ts[0][0] else ts[-1][1]
        for (t0, v0), (t1, v1) in zip(ts, ts[1:]):
            if t0 <= t < t1:
                v = v0 + (v1 - v0) * (t - t0) / (t1 - t0)
        v += random.gauss(0, noise) if noise else 0.0
        return '%.*f' % (nd, v if floor is None else max(v, floor))
    return f


def S(values, each, noise=0.0, nd=2):
    """Steps: values[0] for `each` seconds, then values[1], ...; the last one is held."""
    def f(t, dur):
        v = values[min(int(t // each), len(values) - 1)]
        return '%.*f' % (nd, v + (random.gauss(0, noise) if noise else 0.0))
    return f


END = math.inf


def W(src, t0=0.0, t1=None):
    """Send src only from t0 until t1 (END: to the end); t1=None means the single tick at t0."""
    def f(t, dur):
        a = _abs(t0, dur)
        b = a + PERIOD if t1 is None else _abs(t1, dur)
        return value(src, t, dur) if a <= t < b else None
    return f


def value(src, t, dur):
    return src(t, dur) if callable(src) else src


# ---------------------------------------------------------------------------------------------
# Frame groups shared by many kinds.

def pump(p, rot, cur, rise=10.0, rot_nd=0, prof=None):
    """AD6 pressure (bar) ramps 0 -> p over `rise` s (or follows the (time, bar) profile `prof`);
    AD39 speed and AD40 current (A) come up in the first quarter of the rise."""
    return [('AD6', P(*(prof or ((0, 0), (rise, p))), noise=0.04)),
            ('AD39', P((0, 0), (rise / 4, rot), noise=max(rot * 0.004, 0.2), nd=rot_nd)),
            ('AD40', P((0, 0.3), (rise / 4, cur), noise=0.05))]


def marks(prof, t0):
    """AD60 start pressure once at t0 and AD61 end pressure on the last tick, read off `prof`."""
    return [('AD60', W(P(*prof, noise=0.01), t0)), ('AD61', W(P(*prof, noise=0.01), -PERIOD))]


def air(k=1.0):
    """Denox 1 air circuit: valve AD49 steps 20/40/60/80 % (10 s each, integer text), air pressure
    before (AD47) and after (AD48) the valve in bar (k=1000: mbar for DAF), valve current AD40.
    At 80 % the forms pass pre 7..8 bar and post 3.19..3.8 bar; AD49 goes first so the step is
    set before the pressures of the same batch."""
    nd = 0 if k > 1 else 2
    return [('AD49', S([20, 40, 60, 80], 10, nd=0)),
            ('AD47', S([1.9 * k, 4.3 * k, 6.2 * k, 7.5 * k], 10, noise=0.04 * k, nd=nd)),
            ('AD48', S([1.6 * k, 2.3 * k, 2.8 * k, 3.5 * k], 10, noise=0.03 * k, nd=nd)),
            ('AD40', S([0.4, 0.7, 1.0, 1.3], 10, noise=0.03))]


def dosing_d1(k=1.0):
    """Denox 1 dosing extras: air pre/post (bar, or mbar with k=1000), injector AD55 % (>= 60 %
    starts the DAF 60 s clock), air valve AD49 %, purge valve AD56 %."""
    nd = 0 if k > 1 else 2
    return [('AD47', P((0, 0), (3, 7.5 * k), noise=0.04 * k, nd=nd)),
            ('AD48', P((0, 0), (3, 3.4 * k), noise=0.03 * k, nd=nd)),
            ('AD55', P((0, 0), (3, 65), noise=0.6, nd=0)), ('AD49', P((0, 0), (3, 80), nd=0)),
            ('AD56', '0')]


def drain_d1(k=1.0):
    """Denox 1 draining: pressure, speed, current and air fall to ~0 over 20 s; purge valve AD56
    and air valve AD49 fully open."""
    nd = 0 if k > 1 else 2
    return [('AD6', P((0, 4.6), (20, 0.1), noise=0.04)), ('AD39', P((0, 2400), (20, 0), noise=10, nd=0)),
            ('AD40', P((0, 1.9), (20, 0.2), noise=0.04)),
            ('AD47', P((0, 7.5 * k), (20, 0), noise=0.03 * k, nd=nd)),
            ('AD48', P((0, 3.4 * k), (20, 0), noise=0.03 * k, nd=nd)), ('AD56', '100'), ('AD49', '100')]


def temp(a, b, dur):
    """A slowly rising temperature (C)."""
    return P((0, a), (dur, b), noise=0.1, nd=1)


# Pressure profiles (time s, bar) for the hold tests: build up, then drift down over the 120 s
# clock. AD60 is taken at the end of the build-up, AD61 on the last tick.
VARP = ((0, 0), (10, 9.5), (-3, 9.0))      # 'k' / Iveco 'x': ~5 % drop, passes -10..10 %
D1P = ((0, 0), (10, 4.8), (-3, 4.5))       # Denox 1 performance: AD61 4.5 within 1.6..15
D51P = ((0, 0), (10, 5.6), (-3, 5.4))      # Denox 5.1 '0' (dosing and pressure variation)


Kind = namedtuple('Kind', 'title dur frames')
K = lambda title, dur, *groups: Kind(title, dur, [fr for g in groups for fr in g])

# ---------------------------------------------------------------------------------------------
# Test kinds: title, duration (s), frames (address, source) in sending order.
# Speeds: Denox 2.2 family sends raw AD39 (~40; the forms map raw*17.364+807 rpm, and motor
# identification judges raw <=28 / >=30); every other family sends rpm.

KINDS = {
    # Denox 2.2 family (FormBomba2/Meteor, FormBombaDenox22, EVO, FH4, FormDenox6HD).
    'd22_escorva': K('Denox 2.2 pump priming', 40, pump(9.3, 42, 2.2, rise=15, rot_nd=1)),
    'd22_ident': K('Denox 2.2 motor identification (raw speed 35, 6.5 bar)', 12,
                   pump(6.5, 35, 1.8, rise=5, rot_nd=1)),
    'd22_desempenho': K('Denox 2.2 performance: 9.6 bar (> 9 passes; FH4 stops itself at 8)', 60,
                        pump(9.6, 40, 2.3, rise=12, rot_nd=1), marks(((0, 9.6),), 12)),
    'varpress': K('pressure variation: 9.5 bar, pump stops, drifts ~5 % down in the 120 s hold', 135,
                  [('AD6', P(*VARP, noise=0.04)),
                   ('AD39', P((0, 0), (3, 40), (12, 40), (13, 0), noise=0.2, nd=1)),
                   ('AD40', P((0, 0.3), (3, 2.2), (12, 2.2), (13, 0.1), noise=0.02))], marks(VARP, 12)),
    'd22_dosagem': K('Denox 2.2 dosing: 9.3 bar for the 480 s clock (starts at 8.5 / EVO 9 bar)', 495,
                     pump(9.3, 45, 2.4, rot_nd=1)),
    'd22_fh4': K('FH4 dosing / Denox 5.1 draining: 9.0 bar, 120 s clock from 5 bar', 132,
                 pump(9.0, 42, 2.2, rise=8, rot_nd=1)),
    'd6hd_completo': K('6HD complete test: pump to 9.4 bar and stop, injector 30 % hold, purge to -0.3 bar', 95,
                       [('AD6', P((0, 0), (5, 0), (30, 9.4), (50, 9.4), (70, 9.0), (72, -0.3), noise=0.01)),
                        ('AD50', P((0, 0), (5, 0), (5.1, 90), (40, 90), (40.1, 0), nd=0)),
                        ('AD40', P((0, 0.3), (5, 2.3), (40, 2.3), (40.1, 0.4), noise=0.02)),
                        ('AD55', P((0, 0), (50, 0), (50.1, 30), (70, 30), (70.1, 100), (78, 100), (78.1, 0), nd=0)),
                        ('AD56', P((0, 0), (5, 0), (5.1, 100), (78, 100), (78.1, 0), nd=0))]),
    'injetor': K('injector: AD40 current', 20, [('AD40', P((0, 0), (1, 1.1), noise=0.12))]),
    'valvula': K('valve (4x2, Iveco, Emitec): AD40 current', 20, [('AD40', P((0, 0), (1, 0.85), noise=0.05))]),

    # Denox 1.1 MAN / Ixrano (pressure ~4.6 bar, speed in rpm).
    'd1_escorva': K('Denox 1 pump priming, 4.6 bar', 30, pump(4.6, 2400, 1.8)),
    'd1_escorva_sist': K('system priming / purge: AD39 rpm, AD40 current', 30,
                         [('AD39', P((0, 0), (5, 2400), noise=10, nd=0)),
                          ('AD40', P((0, 0.3), (5, 1.6), noise=0.05))]),
    'd1_circ_ar': K('Denox 1 air circuit, valve 20/40/60/80 %', 40, air()),
    'd1_desempenho': K('Denox 1 performance: 4.8 -> 4.5 bar over the 120 s clock', 132,
                       pump(0, 2400, 1.9, prof=D1P), marks(D1P, 10)),
    'd1_dosagem': K('Denox 1 dosing: 4.6 bar, injector 65 %, 60 s clock', 70,
                    pump(4.6, 2400, 1.9, rise=8), dosing_d1()),
    'd1_drenagem': K('Denox 1 draining', 30, drain_d1()),
    'man_ident': K('MAN identification (text)', 8,
                   [('AD42', 'DNX1-0451-2210'), ('AD35', 'OP 778213'), ('AD36', 'SETOR 04'), ('AD44', '12/05/2023'),
                    ('AD55', '03/06/2024'), ('AD56', '0.07'), ('AD57', 'SW 2.3.1')]),
    'ixr_ident': K('Ixrano identification (text; AD58 date ddmmyy)', 8,
                   [('AD42', 'ECU 0281020114'), ('AD34', 'BOSCH'), ('AD35', '9BSR6X40003912345'),
                    ('AD43', '9BSR6X40003912346'), ('AD44', 'DENOXTRONIC 1.1'), ('AD45', 'UN 40451'),
                    ('AD46', '0444010005'), ('AD36', 'SW 1037512345'), ('AD37', 'HW 1.04'), ('AD59', '3.2.1'),
                    ('AD58', '150321')]),
    'sens_man': K('MAN sensors: battery V, catalyst C, ARLA C', 30,
                  [('AD51', P((0, 24.1), noise=0.05)), ('AD8', temp(180, 240, 30)),
                   ('AD41', temp(22.5, 23.5, 30))]),
    'sens_ixr': K('Ixrano sensors: battery V, level V, catalyst C, tank C, tank V, ARLA C, software', 30,
                  [('AD51', P((0, 24.1), noise=0.05)), ('AD10', P((0, 3.2), noise=0.02)),
                   ('AD8', temp(180, 240, 30)), ('AD11', temp(24, 25, 30)), ('AD54', P((0, 1.9), noise=0.02)),
                   ('AD41', temp(22.5, 23.5, 30)), ('AD59', '3.2.1')]),
    'falhas': K('fault read: AD38 text lines (MF2: AD68); runs until y', 30,
                [('AD38', 'Sensor temp do arla'), ('AD38', 'Valvula de ar'), ('AD68', 'SCR-Ser error (DM1)')]),
    'apagar': K('fault memory erase', 5, [('AD38', 'MEMORIA APAGADA'), ('AD68', 'MEMORIA APAGADA')]),

    # Denox 1.1 DAF (byte commands; air pressures in mbar, the form divides them by 1000).
    'daf_ident': K('DAF identification: VIN, chassis, hardware no., pump no.', 8,
                   [('AD89', 'XLRTE47MS0E654321'), ('AD90', '0L123456'), ('AD91', '1987452'), ('AD92', '2086313')]),
    'daf_falhas': K('DAF fault read: 2 active faults (status 224 permanent, 160 temporary)', 15,
                    [('AD38', '0]2]2]2]0]3361]224]0]0]4334]160]0]0]')]),
    'daf_apagar': K('DAF fault erase: 0 active faults', 5, [('AD38', '0]0]0]0]0]')]),
    'daf_sensores': K('DAF sensors: battery V, level %, gas pre/post C, tank C, ARLA C, atm kPa, ARLA bar', 30,
                      [('AD51', P((0, 24.1), noise=0.05)), ('AD10', P((0, 72), (30, 71), noise=0.2, nd=1)),
                       ('AD8', temp(190, 250, 30)), ('AD9', temp(170, 230, 30)), ('AD11', temp(24, 25, 30)),
                       ('AD41', temp(22.5, 23.5, 30)), ('AD93', P((0, 101.3), noise=0.05, nd=1)),
                       ('AD6', P((0, 0.1), noise=0.02))]),
    'daf_injetor': K('DAF injector: AD40 current, AD55 injector %', 20,
                     [('AD40', P((0, 0), (1, 1.1), noise=0.1)), ('AD55', P((0, 0), (3, 50), noise=0.5, nd=0))]),
    'daf_escorva': K('DAF pump priming (purge AD56 closes, injector AD55 shut)', 30,
                     pump(4.6, 2400, 1.8), [('AD56', P((0, 100), (10, 0), nd=0)), ('AD55', '0')]),
    'daf_circ_ar': K('DAF air circuit (mbar)', 40, air(1000)),
    'daf_desempenho': K('DAF performance (+ AD56)', 132,
                        pump(0, 2400, 1.9, prof=D1P), [('AD56', '0')], marks(D1P, 10)),
    'daf_dosagem': K('DAF dosing (mbar; injector >= 60 % starts the 60 s clock)', 70,
                     pump(4.6, 2400, 1.9, rise=8), dosing_d1(1000)),
    'daf_drenagem': K('DAF draining (mbar)', 30, drain_d1(1000)),

    # Denox 5.1 (AD6 estimated and AD27 real pressure; performance passes 4.9 <= P < 60).
    'd51_escorva': K('Denox 5.1 priming', 30,
                     pump(5.6, 2000, 1.7), [('AD27', P((0, 0), (10, 5.5), noise=0.04))]),
    'd51_desempenho': K('Denox 5.1 performance: 5.6 bar', 60, pump(5.6, 2000, 1.7),
                        [('AD27', P((0, 0), (10, 5.5), noise=0.04))], marks(((0, 5.6),), 10)),
    'd51_dosagem': K('Denox 5.1 dosing and pressure variation (one code): 5.6 -> 5.4 bar; [AD:ON] at 10 s '
                     'starts the dosing clock (80 s), whose end stops the bench', 135,
                     pump(0, 2000, 1.8, prof=D51P), [('AD27', P((0, 0), (10, 5.5), (-3, 5.3), noise=0.04))],
                     marks(D51P, 12), [('AD', W('ON', 10))]),
    'sens_51': K('Denox 5.1 sensors: battery V, ARLA C, level mm / L / %', 30,
                 [('AD51', P((0, 24.1), noise=0.05)), ('AD11', temp(22.5, 23.5, 30)),
                  ('AD100', P((0, 215), (30, 214), noise=0.3, nd=0)), ('AD10', P((0, 38.5), (30, 38.3), noise=0.05, nd=1)),
                  ('AD101', P((0, 72), (30, 71.5), noise=0.1, nd=1))]),

    # Lorvenia family: FormBradetoFase3, FormVW380, FormBombaIxranoSuper (byte commands, rpm).
    'lv_escorva': K('Lorvenia priming', 40, pump(9.3, 1270, 2.4, rise=12)),
    'lv_desempenho': K('Lorvenia performance: 9.3 bar, 1270 rpm (fits every range but 164 with 1400639)', 45,
                       pump(9.3, 1270, 2.4), marks(((0, 9.3),), 10), [('AD11', temp(25, 28, 45))]),
    'lv_dosagem': K('Lorvenia dosing: AD11 "DOSAGEM ON" at 10 s; the form clock (120 s) ends first', 140,
                    pump(9.3, 1270, 2.4), [('AD11', W('DOSAGEM ON', 10)), ('AD11', temp(25, 32, 140))]),
    'lv_vacuo': K('VW380 vacuum: AD6 falls to -0.6 bar', 30, pump(0, 1270, 2.2, prof=((0, 0), (10, -0.6)))),
    'lv_pressurizacao': K('VW380 pressurisation: 9.5 bar', 30, pump(9.5, 1270, 2.4)),
    # FormBradetoFase3 PRV valve (passes 12 <= P <= 14.5 bar with rpm >= 3650).
    'lv_prv': K('Lorvenia PRV valve: 13.2 bar, 3700 rpm', 30, pump(13.2, 3700, 2.6, rise=8)),
    'generic': K('unknown code: generic pump frames', 40,
                 pump(9.3, 1270, 2.4), marks(((0, 9.3),), 10), [('AD11', temp(25, 27, 40))]),

    # Pumps whose parsers have no form yet: Volvo (passes 5..30 bar), Iveco (8..30), Tenneco (>= 4),
    # Bluetec, Emitec, Bradeto fase 2 / MF2 (9.2..10.2 bar, 950..1250 rpm).
    'o_escorva': K('priming (Iveco, Tenneco, Bluetec)', 40, pump(9.0, 1800, 2.2, rise=12)),
    'o_desempenho': K('performance / pump (Volvo, Iveco, Tenneco, Bluetec): 9.5 bar', 45,
                      pump(9.5, 1800, 2.3), marks(((0, 9.5),), 10)),
    'o_dosagem': K('dosing (Volvo, Iveco, Tenneco 12/24 V, Bluetec)', 90, pump(9.0, 1800, 2.3), dosing_d1(),
                   [('AD27', P((0, 0), (10, 8.9), noise=0.04))]),
    'volvo_ident': K('Volvo identification (text)', 8,
                     [('AD42', '21498657'), ('AD34', 'VOLVO'), ('AD35', 'YV2RT40A5JB123456'),
                      ('AD43', 'YV2RT40A5JB123457'), ('AD36', '21834567 P01'), ('AD55', 'D13K 1234567'),
                      ('AD56', '22303390'), ('AD37', 'HW 3.1')]),
    'sens_iveco': K('Iveco sensors: level %, temperatures C, tank V', 30,
                    [('AD10', P((0, 72), (30, 71), noise=0.2, nd=1)), ('AD8', temp(180, 240, 30)),
                     ('AD41', temp(22.5, 23.5, 30)), ('AD11', temp(24, 25, 30)), ('AD9', temp(170, 230, 30)),
                     ('AD54', P((0, 1.9), noise=0.02))]),
    'mf2_ident': K('Bradeto fase 2 identification AD62..AD67', 8,
                   [('AD62', 'BRADETO'), ('AD63', 'F2-0812'), ('AD64', '0444043028'), ('AD65', 'SW 4.2'),
                    ('AD66', 'HW 1.1'), ('AD67', '14/08/2022')]),
    'mf2_bomba': K('Bradeto fase 2 operation / calibration / dosing: AD69 state, 9.7 bar, 1100 rpm', 60,
                   [('AD69', W('EM PREPARACAO', 0, 10)), ('AD69', W('PRONTO', 10, END))],
                   pump(9.7, 1100, 2.3), marks(((0, 9.7),), 10)),
    'emitec_bomba': K('Emitec pump: 8.5 bar, status AD30..AD33 preparing (pump pressure off) -> ready (on)', 40,
                      pump(8.5, 1800, 2.2),
                      [('AD30', '194'), ('AD31', W('2', 0, 8)), ('AD31', W('67', 8, END)), ('AD32', '0'),
                       ('AD33', W('199', 0, 8)), ('AD33', W('198', 8, END))]),
    'emitec_dosagem': K('Emitec dosing: status dosing on, injecting', 60, pump(8.5, 1800, 2.2),
                        [('AD30', '198'), ('AD31', '67'), ('AD32', '7'), ('AD33', '198')]),
    'sens_volvo': K('Volvo sensors: gas pre C, level %, gas post C, tank C', 30,
                    [('AD8', temp(180, 240, 30)), ('AD10', P((0, 72), (30, 71), noise=0.2, nd=1)),
                     ('AD9', temp(170, 230, 30)), ('AD11', temp(24, 25, 30))]),
    'mf2_desempenho': K('Bradeto fase 2 performance: 9.7 bar, 1100 rpm, AD60 start / AD61 end pressure', 45,
                        pump(9.7, 1100, 2.3), marks(((0, 9.7), (-3, 9.6)), 10)),
    # Lorvenia DAF / Lorvenia 2 Ixrano (FormDAF, FormBombaLorvenia2) and Albonair Volvo.
    'lvdaf_ident': K('DAF (Lorvenia) identification: one record AD94, seven fields split on |', 8,
                     [('AD94', '0281019034|SW 1037541122|BOSCH|120319|4401229|XLRTE47MS0E654321|2090987')]),
    'lvdaf_falhas': K('DAF (Lorvenia) faults: 3 hex id bytes|status (bit 6 = active)|count - current', 15,
                      [('AD38', '20|E8|00|72|12 - 1'), ('AD38', '20|47|13|8|3 - 0')]),
    'lvdaf_sensores': K('DAF (Lorvenia) sensors: AD96..AD99 temperatures C, level %, ARLA C, bar, rpm, faults, ID', 30,
                        [('AD96', temp(190, 250, 30)), ('AD98', temp(170, 230, 30)), ('AD97', temp(160, 220, 30)),
                         ('AD10', P((0, 72), (30, 71), noise=0.2, nd=1)), ('AD11', temp(24, 25, 30)),
                         ('AD99', temp(180, 240, 30)), ('AD6', P((0, 9.2), noise=0.04)), ('AD39', P((0, 1270), noise=5, nd=0)),
                         ('AD95', '2'), ('AD94', '3')]),
    'lv2_ident': K('Lorvenia 2 identification: AD72..AD88 text', 8,
                   [('AD72', '0281019034'), ('AD73', 'SW 1037541122'), ('AD74', 'BOSCH'), ('AD75', '120319'),
                    ('AD76', '4401229'), ('AD77', '9BSR6X40003912345'), ('AD78', '0444043028'), ('AD79', 'HW 1.04'),
                    ('AD80', '1037541122'), ('AD81', '3.2.1'), ('AD82', 'DENOXTRONIC 2'), ('AD83', '00412'),
                    ('AD84', '150321'), ('AD85', '0000'), ('AD86', 'D2-17'), ('AD87', 'BOOT 1.0'), ('AD88', '1.0.3')]),
    'lv2_falhas': K('Lorvenia 2 faults: MSB|LSB|status (bit 6 = active)|code - count', 15,
                    [('AD38', '32|232|72|8424 - 1'), ('AD38', '5|98|8|1378 - 2')]),
    'alb_drenagem': K('Albonair draining: ARLA AD6 and air AD27 fall to 0', 30,
                      [('AD6', P((0, 5.0), (20, 0.1), noise=0.04)), ('AD40', P((0, 1.8), (20, 0.2), noise=0.04)),
                       ('AD27', P((0, 2.0), (20, 0.1), noise=0.02))]),
    'alb_enchimento': K('Albonair filling: ARLA pressure up to 5 bar', 30, pump(5.0, 1800, 1.8)[0::2]),
    'alb_sensores': K('Albonair sensors: ARLA C, ARLA bar, air bar', 30,
                      [('AD11', temp(24, 25, 30)), ('AD6', P((0, 0.1), noise=0.02)), ('AD27', P((0, 0.05), noise=0.01))]),
    'alb_sistema_ar': K('Albonair air system: air pressure in three stages 0.8 / 1.6 / 2.4 bar', 30,
                        [('AD27', S([0.8, 1.6, 2.4], 10, noise=0.02)), ('AD40', S([0.9, 1.2, 1.5], 10, noise=0.03))]),
    'alb_dosagem': K('Albonair dosing: ARLA 5 bar, air 2 bar', 60,
                     pump(5.0, 1800, 1.9)[0::2], [('AD27', P((0, 0), (3, 2.0), noise=0.02))]),
}

# Command byte -> kind. Chars are sent as ASCII; 'Á' arrives as the raw byte 0xC1. The numeric
# codes are bytes the forms write directly.
COMMANDS = {
    # Denox 2.2 family (MsgsTeste.2.cs Denox222*; FormDenox6HD uses the same codes).
    's': 'd22_escorva', 'Á': 'd22_ident', '?': 'd22_ident', 'g': 'd22_desempenho', 'k': 'varpress',
    'h': 'injetor', 'i': 'valvula', 'j': 'd22_dosagem', 'd': 'd22_fh4', 'W': 'd6hd_completo',
    # Denox 1.1 MAN; '*' '@' 'c' '=' '1' are also sent by the Denox 2.2 family and Denox 5.1.
    'P': 'man_ident', '*': 'apagar', 'c': 'sens_man', '$': 'd1_circ_ar', '@': 'd1_escorva_sist',
    '!': 'd1_escorva', '#': 'd1_desempenho', '&': 'd1_dosagem', '%': 'd1_drenagem',
    '=': 'd1_circ_ar', '1': 'd22_escorva',
    # Denox 1.1 Ixrano.
    'U': 'ixr_ident', 'X': 'falhas', 'Y': 'apagar', 'S': 'sens_ixr', '(': 'd1_circ_ar', 'B': 'd1_escorva_sist',
    'A': 'd1_escorva', 'b': 'd1_desempenho', 'a': 'd1_dosagem', 'C': 'd1_dosagem', ')': 'd1_drenagem',
    '+': 'd1_circ_ar', '-': 'd1_escorva',
    # Denox 1.1 DAF (FormBombaDenox11DAF byte codes).
    0x97: 'daf_ident', 0x98: 'daf_falhas', 0x99: 'daf_apagar', 0x9A: 'daf_sensores', 0x9C: 'daf_injetor',
    0x9F: 'daf_circ_ar', 0xA2: 'daf_escorva', 0x9D: 'daf_desempenho', 0x9E: 'daf_dosagem',
    0x9B: 'daf_drenagem', 0xA1: 'daf_circ_ar', 0xA0: 'daf_escorva',
    # Denox 5.1 ('d', 'c', '@', '=', '1' above).
    '7': 'd51_escorva', '8': 'd51_desempenho', '9': 'injetor', '0': 'd51_dosagem', ';': 'sens_51',
    '>': 'man_ident', '<': 'falhas', ':': 'apagar',
    # Lorvenia byte codes: VW380 177/165/178/179/200/201, Bradeto default 0xA3 and report codes
    # 164/166/179/182, Ixrano Super default 185 and dosing 189/190/192.
    163: 'lv_escorva', 177: 'lv_escorva', 185: 'lv_escorva', 165: 'injetor',
    164: 'lv_desempenho', 178: 'lv_desempenho',
    166: 'lv_dosagem', 179: 'lv_dosagem', 182: 'lv_dosagem', 189: 'lv_dosagem', 190: 'lv_dosagem', 192: 'lv_dosagem',
    200: 'lv_vacuo', 201: 'lv_pressurizacao',
    # FormBradetoFase3 inferred codes: PRV 169/183, escorva 167, dosing 168, injector 180, performance 181.
    169: 'lv_prv', 183: 'lv_prv', 167: 'lv_escorva', 168: 'lv_dosagem', 180: 'injetor', 181: 'lv_desempenho',
    # FormBombaIxranoSuper: injector 186, pressure-limit valve 187, performance 188.
    186: 'injetor', 187: 'valvula', 188: 'lv_desempenho',
    # Denox 2.1 Volvo.
    'H': 'falhas', 'D': 'volvo_ident', 'N': 'd1_escorva_sist', 'I': 'apagar', 'K': 'o_desempenho', 'L': 'o_dosagem',
    'V': 'sens_volvo',  # sensors (MsgsTeste Denox21VolvoSensores)
    # Denox 2.1 Iveco.
    'e': 'o_escorva', 'z': 'o_desempenho', 'v': 'sens_iveco', 'w': 'injetor', 'x': 'varpress', 't': 'valvula',
    'u': 'o_dosagem',
    # Bradeto fase 2 (MF2).
    '2': 'mf2_ident', '3': 'falhas', '4': 'apagar', 'Q': 'mf2_bomba', 'O': 'd1_drenagem', '5': 'mf2_bomba',
    '6': 'mf2_bomba', 'Z': 'mf2_desempenho',  # 'Z': performance (MsgsTeste MgsTesteBradetoFase2Desempenho)
    # Tenneco, Bluetec, Emitec.
    'o': 'o_desempenho', 'q': 'injetor', 'R': 'o_escorva', 'r': 'o_dosagem', 'J': 'o_dosagem',
    'l': 'o_desempenho', 'm': 'injetor', 'n': 'o_dosagem', 'M': 'o_escorva',
    '_': 'falhas', 'f': 'emitec_dosagem', 'T': 'valvula', 'p': 'emitec_bomba',
    # Lorvenia DAF (FormDAF, MsgsTeste DAF* 0xD0..0xDB): identification, faults, priming, performance,
    # sensors, circuit check, injector, low / high dosing, PRV, air circuit, fault read.
    0xD0: 'lvdaf_ident', 0xD1: 'lvdaf_falhas', 0xD2: 'lv_escorva', 0xD3: 'lv_desempenho', 0xD4: 'lvdaf_sensores',
    0xD5: 'lv_desempenho', 0xD6: 'injetor', 0xD7: 'lv_dosagem', 0xD8: 'lv_prv', 0xD9: 'd1_circ_ar', 0xDA: 'lv_dosagem',
    0xDB: 'lvdaf_falhas',
    # Lorvenia 2 Ixrano (FormBombaLorvenia2, Lorvenia2* 0xDC..0xE6): as DAF, valve 4x2 instead of PRV.
    0xDC: 'lv2_ident', 0xDD: 'lv2_falhas', 0xDE: 'lv_escorva', 0xDF: 'lv_desempenho', 0xE0: 'sens_ixr',
    0xE1: 'lv_desempenho', 0xE2: 'injetor', 0xE3: 'lv_dosagem', 0xE4: 'valvula', 0xE5: 'lv_dosagem', 0xE6: 'lv2_falhas',
    # Albonair Volvo (FormAlbonairVolvo, Albonair* 0xE8..0xEE): draining, filling, sensors, air system,
    # dosing, air circuit, fault read.
    0xE8: 'alb_drenagem', 0xE9: 'alb_enchimento', 0xEA: 'alb_sensores', 0xEB: 'alb_sistema_ar', 0xEC: 'alb_dosagem',
    0xED: 'd1_circ_ar', 0xEE: 'falhas',
}
COMMANDS = {(ord(c) if isinstance(c, str) else c): KINDS[k] for c, k in COMMANDS.items()}
STOP = ord('y')


# ---------------------------------------------------------------------------------------------

def log(msg):
    print('bench: ' + msg, file=sys.stderr, flush=True)


def show(b):
    return repr(chr(b)) if 32 <= b < 127 else '0x%02X (%d)' % (b, b)


def frames(kind, t):
    out = ((a, value(src, t, kind.dur)) for a, src in kind.frames)
    return ''.join('[%s:%s]' % (a, v) for a, v in out if v is not None)


def idle_frame():
    temp = 24.0 + 1.5 * math.sin(time.time() / 60.0) + random.gauss(0, 0.05)
    return '[AD41:%.1f]' % temp


def open_pty(path):
    master, slave = os.openpty()
    tty.setraw(slave)
    attrs = termios.tcgetattr(slave)
    attrs[4] = attrs[5] = termios.B9600
    termios.tcsetattr(slave, termios.TCSANOW, attrs)
    os.set_blocking(master, False)
    target = os.ttyname(slave)
    if os.path.islink(path):
        os.unlink(path)  # stale link from an earlier run
    elif os.path.exists(path):
        sys.exit('bench: %s exists and is not a link; not replacing it' % path)
    os.symlink(target, path)
    return master, slave, target


def send(master, slave, text):
    # Nobody reading (port closed): drop the backlog, as a real line would.
    pending = struct.unpack('i', fcntl.ioctl(slave, termios.FIONREAD, b'\0\0\0\0'))[0]
    if pending > 2048:
        termios.tcflush(slave, termios.TCIFLUSH)
    try:
        os.write(master, text.encode('ascii'))
    except BlockingIOError:
        pass


def serve(master, slave, speed):
    test, n = None, 0
    due = time.monotonic() + PERIOD
    while True:
        now = time.monotonic()
        due = max(due, now - PERIOD)
        ready, _, _ = select.select([master], [], [], max(0.0, due - now))
        if ready:
            try:
                data = os.read(master, 256)
            except (BlockingIOError, OSError):
                time.sleep(0.05)
                continue
            for b in data:
                if b == STOP:
                    log("%s -> stop%s" % (show(b), ' ' + test.title if test else ' (idle, nothing to stop)'))
                    test = None
                elif b in COMMANDS or b >= 0x80 or 32 < b < 127:
                    test, n = COMMANDS.get(b, KINDS['generic']), 0
                    log('%s -> %s, %g s' % (show(b), test.title, test.dur))
                else:
                    log('%s ignored' % show(b))
            due = time.monotonic() + PERIOD / (speed if test else 1)
            continue
        if test is None:
            send(master, slave, idle_frame())
            due += PERIOD
        elif n * PERIOD >= test.dur:
            send(master, slave, 'FIM')
            log('FIM ' + test.title)
            test = None
            due += PERIOD
        else:
            send(master, slave, frames(test, n * PERIOD))
            n += 1
            due += PERIOD / speed


def print_table():
    """Command codes -> kind, duration, addresses, and one sample batch from the middle."""
    codes = {}
    for code, kind in sorted(COMMANDS.items()):
        codes.setdefault(id(kind), []).append(show(code))
    for name, kind in KINDS.items():
        sent = ' '.join(codes.get(id(kind), ['(any unknown code)' if name == 'generic' else '(none)']))
        print('%s -> %s, %g s: %s' % (sent, name, kind.dur, kind.title))
        print('    ' + frames(kind, min(15.0, kind.dur / 2)))


def main():
    ap = argparse.ArgumentParser(description='Stand-in for the pump test bench on a pseudo-terminal.')
    ap.add_argument('--port', default=os.environ.get('BENCH_PORT', '/dev/ttyUSB0'))
    ap.add_argument('--speed', type=float, default=float(os.environ.get('BENCH_SPEED', '1')))
    ap.add_argument('--table', action='store_true')
    args = ap.parse_args()
    if args.table:
        return print_table()
    master, slave, target = open_pty(args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    log('%s -> %s, idle (AD41 every %.1f s), speed x%g' % (args.port, target, PERIOD, args.speed))
    try:
        serve(master, slave, args.speed)
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(args.port) and os.readlink(args.port) == target:
            os.unlink(args.port)


if __name__ == '__main__':
    main()
